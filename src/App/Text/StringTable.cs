/*
 * Hands out text by number: each accessor returns the string already held in its matching Cache
 * slot, or asks DecodeText for a span of the packed data when that slot is null. Every accessor in
 * this part checks the slot with its own number. On a null slot it passes that same number, a
 * start offset and a character count to DecodeText. In each pair traced below, one span ends
 * exactly where the next accessor's span begins, so start plus count gives the next start. Nothing
 * here locks or writes to Cache. A call returns either the slot's current value or whatever
 * DecodeText hands back.
 */
namespace App.Text;

internal partial class StringTable
{
	/// <summary>
	/// Every StringAtN accessor in this part has the same shape. It returns the slot Cache[N]
	/// when that slot is non-null. Otherwise it calls DecodeText with the same N, a start offset
	/// into the packed data and a character count. This part covers indices 1148 through 1511,
	/// which is 364 accessors.
	/// </summary>
	public static string StringAt1148()
	{
		// The ?? operator evaluates its right side only on null. A filled Cache[1148] therefore
		// costs one indexed read and DecodeText is not called. A null slot sends 1148, 201558 and
		// 38 to DecodeText. If DecodeText itself returns null, the caller receives that null
		// unchanged.
		return Cache[1148] ?? DecodeText(1148, 201558, 38);
	}

	public static string StringAt1149()
	{
		// 201596 equals 201558 + 38, the end of the span StringAt1148 reads, so the two spans meet
		// with no gap and no shared character. Raising the earlier count without moving this start
		// would make the two spans overlap.
		return Cache[1149] ?? DecodeText(1149, 201596, 32);
	}

	public static string StringAt1150()
	{
		// The first DecodeText argument has to match the Cache index, and both are 1150 here. If
		// they differed, the slot tested for null and the number handed to DecodeText would name
		// different entries.
		return Cache[1150] ?? DecodeText(1150, 201628, 29);
	}

	public static string StringAt1151()
	{
		// 42 characters from 201657 end at 201699, which is exactly the start that StringAt1152
		// passes below.
		return Cache[1151] ?? DecodeText(1151, 201657, 42);
	}

	public static string StringAt1152()
	{
		return Cache[1152] ?? DecodeText(1152, 201699, 34);
	}

	public static string StringAt1153()
	{
		return Cache[1153] ?? DecodeText(1153, 201733, 23);
	}

	public static string StringAt1154()
	{
		// Nothing here locks. Two callers that both find Cache[1154] null will each call
		// DecodeText for the same 24 characters at 201756.
		return Cache[1154] ?? DecodeText(1154, 201756, 24);
	}

	public static string StringAt1155()
	{
		return Cache[1155] ?? DecodeText(1155, 201780, 62);
	}

	public static string StringAt1156()
	{
		// 81 characters starting at 201842 stop at 201923, where StringAt1157 begins. This is one
		// of the longer spans near the top of this part.
		return Cache[1156] ?? DecodeText(1156, 201842, 81);
	}

	public static string StringAt1157()
	{
		return Cache[1157] ?? DecodeText(1157, 201923, 31);
	}

	public static string StringAt1158()
	{
		// StringAt1157 and StringAt1158 both ask for 31 characters, but from 201923 and 201954.
		// Equal counts never make two accessors share a span, because each one carries its own
		// start.
		return Cache[1158] ?? DecodeText(1158, 201954, 31);
	}

	public static string StringAt1159()
	{
		return Cache[1159] ?? DecodeText(1159, 201985, 26);
	}

	public static string StringAt1160()
	{
		return Cache[1160] ?? DecodeText(1160, 202011, 23);
	}

	public static string StringAt1161()
	{
		return Cache[1161] ?? DecodeText(1161, 202034, 27);
	}

	public static string StringAt1162()
	{
		return Cache[1162] ?? DecodeText(1162, 202061, 25);
	}

	public static string StringAt1163()
	{
		return Cache[1163] ?? DecodeText(1163, 202086, 37);
	}

	public static string StringAt1164()
	{
		return Cache[1164] ?? DecodeText(1164, 202123, 32);
	}

	public static string StringAt1165()
	{
		// 33 characters from 202155 run to 202188, the start used by StringAt1166. That start is
		// written out as a literal, not computed from this one.
		return Cache[1165] ?? DecodeText(1165, 202155, 33);
	}

	public static string StringAt1166()
	{
		return Cache[1166] ?? DecodeText(1166, 202188, 32);
	}

	public static string StringAt1167()
	{
		return Cache[1167] ?? DecodeText(1167, 202220, 44);
	}

	public static string StringAt1168()
	{
		return Cache[1168] ?? DecodeText(1168, 202264, 41);
	}

	public static string StringAt1169()
	{
		return Cache[1169] ?? DecodeText(1169, 202305, 25);
	}

	public static string StringAt1170()
	{
		// A 21-character span at 202330 ends at 202351, where StringAt1171 begins reading 43
		// characters.
		return Cache[1170] ?? DecodeText(1170, 202330, 21);
	}

	public static string StringAt1171()
	{
		return Cache[1171] ?? DecodeText(1171, 202351, 43);
	}

	public static string StringAt1172()
	{
		return Cache[1172] ?? DecodeText(1172, 202394, 42);
	}

	public static string StringAt1173()
	{
		return Cache[1173] ?? DecodeText(1173, 202436, 40);
	}

	public static string StringAt1174()
	{
		return Cache[1174] ?? DecodeText(1174, 202476, 39);
	}

	public static string StringAt1175()
	{
		return Cache[1175] ?? DecodeText(1175, 202515, 48);
	}

	public static string StringAt1176()
	{
		// 202563 + 55 = 202618, which is the start given by StringAt1177 just below.
		return Cache[1176] ?? DecodeText(1176, 202563, 55);
	}

	public static string StringAt1177()
	{
		return Cache[1177] ?? DecodeText(1177, 202618, 47);
	}

	public static string StringAt1178()
	{
		return Cache[1178] ?? DecodeText(1178, 202665, 47);
	}

	public static string StringAt1179()
	{
		return Cache[1179] ?? DecodeText(1179, 202712, 40);
	}

	public static string StringAt1180()
	{
		return Cache[1180] ?? DecodeText(1180, 202752, 41);
	}

	public static string StringAt1181()
	{
		// 17 characters from 202793 end at 202810. StringAt1182 then reads only 14 from there,
		// reaching 202824 where StringAt1183 starts.
		return Cache[1181] ?? DecodeText(1181, 202793, 17);
	}

	public static string StringAt1182()
	{
		return Cache[1182] ?? DecodeText(1182, 202810, 14);
	}

	public static string StringAt1183()
	{
		return Cache[1183] ?? DecodeText(1183, 202824, 46);
	}

	public static string StringAt1184()
	{
		return Cache[1184] ?? DecodeText(1184, 202870, 39);
	}

	public static string StringAt1185()
	{
		return Cache[1185] ?? DecodeText(1185, 202909, 31);
	}

	public static string StringAt1186()
	{
		return Cache[1186] ?? DecodeText(1186, 202940, 35);
	}

	public static string StringAt1187()
	{
		// 202975 + 33 = 203008, the start that StringAt1188 passes with its 39-character count.
		return Cache[1187] ?? DecodeText(1187, 202975, 33);
	}

	public static string StringAt1188()
	{
		return Cache[1188] ?? DecodeText(1188, 203008, 39);
	}

	public static string StringAt1189()
	{
		return Cache[1189] ?? DecodeText(1189, 203047, 33);
	}

	public static string StringAt1190()
	{
		return Cache[1190] ?? DecodeText(1190, 203080, 41);
	}

	public static string StringAt1191()
	{
		return Cache[1191] ?? DecodeText(1191, 203121, 26);
	}

	public static string StringAt1192()
	{
		return Cache[1192] ?? DecodeText(1192, 203147, 33);
	}

	public static string StringAt1193()
	{
		// 78 characters from 203180 reach 203258. The next accessor reads 85 from there to 203343,
		// so these two neighbouring slots together cover 163 characters.
		return Cache[1193] ?? DecodeText(1193, 203180, 78);
	}

	public static string StringAt1194()
	{
		return Cache[1194] ?? DecodeText(1194, 203258, 85);
	}

	public static string StringAt1195()
	{
		return Cache[1195] ?? DecodeText(1195, 203343, 67);
	}

	public static string StringAt1196()
	{
		return Cache[1196] ?? DecodeText(1196, 203410, 64);
	}

	public static string StringAt1197()
	{
		return Cache[1197] ?? DecodeText(1197, 203474, 17);
	}

	public static string StringAt1198()
	{
		return Cache[1198] ?? DecodeText(1198, 203491, 19);
	}

	public static string StringAt1199()
	{
		return Cache[1199] ?? DecodeText(1199, 203510, 24);
	}

	public static string StringAt1200()
	{
		return Cache[1200] ?? DecodeText(1200, 203534, 18);
	}

	public static string StringAt1201()
	{
		// With 153 characters, this is the largest count passed anywhere in this part, running
		// from 203552 to 203705. Changing this count moves no other span by itself, because every
		// later start is a literal.
		return Cache[1201] ?? DecodeText(1201, 203552, 153);
	}

	public static string StringAt1202()
	{
		return Cache[1202] ?? DecodeText(1202, 203705, 151);
	}

	public static string StringAt1203()
	{
		// StringAt1201 through StringAt1204 read 153, 151, 141 and 134 characters back to back.
		// Together that is 579 characters, from 203552 up to 204131, where StringAt1205 starts.
		return Cache[1203] ?? DecodeText(1203, 203856, 141);
	}

	public static string StringAt1204()
	{
		return Cache[1204] ?? DecodeText(1204, 203997, 134);
	}

	public static string StringAt1205()
	{
		return Cache[1205] ?? DecodeText(1205, 204131, 43);
	}

	public static string StringAt1206()
	{
		return Cache[1206] ?? DecodeText(1206, 204174, 39);
	}

	public static string StringAt1207()
	{
		return Cache[1207] ?? DecodeText(1207, 204213, 23);
	}

	public static string StringAt1208()
	{
		return Cache[1208] ?? DecodeText(1208, 204236, 16);
	}

	public static string StringAt1209()
	{
		return Cache[1209] ?? DecodeText(1209, 204252, 19);
	}

	public static string StringAt1210()
	{
		return Cache[1210] ?? DecodeText(1210, 204271, 16);
	}

	public static string StringAt1211()
	{
		return Cache[1211] ?? DecodeText(1211, 204287, 37);
	}

	public static string StringAt1212()
	{
		// 36 characters from 204324 end at 204360, which is the start StringAt1213 uses.
		return Cache[1212] ?? DecodeText(1212, 204324, 36);
	}

	public static string StringAt1213()
	{
		return Cache[1213] ?? DecodeText(1213, 204360, 25);
	}

	public static string StringAt1214()
	{
		return Cache[1214] ?? DecodeText(1214, 204385, 24);
	}

	public static string StringAt1215()
	{
		return Cache[1215] ?? DecodeText(1215, 204409, 22);
	}

	public static string StringAt1216()
	{
		return Cache[1216] ?? DecodeText(1216, 204431, 20);
	}

	public static string StringAt1217()
	{
		// 7 characters at 204451 end at 204458, the start of the shortest span in this part.
		return Cache[1217] ?? DecodeText(1217, 204451, 7);
	}

	public static string StringAt1218()
	{
		// Only 4 characters, from 204458 to 204462. This is the smallest count passed by any
		// accessor in this part, so every request from here asks DecodeText for at least 4
		// characters.
		return Cache[1218] ?? DecodeText(1218, 204458, 4);
	}

	public static string StringAt1219()
	{
		return Cache[1219] ?? DecodeText(1219, 204462, 13);
	}

	public static string StringAt1220()
	{
		return Cache[1220] ?? DecodeText(1220, 204475, 13);
	}

	public static string StringAt1221()
	{
		return Cache[1221] ?? DecodeText(1221, 204488, 16);
	}

	public static string StringAt1222()
	{
		return Cache[1222] ?? DecodeText(1222, 204504, 18);
	}

	public static string StringAt1223()
	{
		return Cache[1223] ?? DecodeText(1223, 204522, 48);
	}

	public static string StringAt1224()
	{
		// This has the same 48-character count as StringAt1223, but it starts at 204570, which is
		// 204522 + 48. The two therefore read adjacent spans, not the same one.
		return Cache[1224] ?? DecodeText(1224, 204570, 48);
	}

	public static string StringAt1225()
	{
		return Cache[1225] ?? DecodeText(1225, 204618, 17);
	}

	public static string StringAt1226()
	{
		return Cache[1226] ?? DecodeText(1226, 204635, 18);
	}

	public static string StringAt1227()
	{
		return Cache[1227] ?? DecodeText(1227, 204653, 15);
	}

	public static string StringAt1228()
	{
		return Cache[1228] ?? DecodeText(1228, 204668, 12);
	}

	public static string StringAt1229()
	{
		return Cache[1229] ?? DecodeText(1229, 204680, 11);
	}

	public static string StringAt1230()
	{
		return Cache[1230] ?? DecodeText(1230, 204691, 10);
	}

	public static string StringAt1231()
	{
		return Cache[1231] ?? DecodeText(1231, 204701, 11);
	}

	public static string StringAt1232()
	{
		return Cache[1232] ?? DecodeText(1232, 204712, 9);
	}

	public static string StringAt1233()
	{
		return Cache[1233] ?? DecodeText(1233, 204721, 10);
	}

	public static string StringAt1234()
	{
		return Cache[1234] ?? DecodeText(1234, 204731, 7);
	}

	public static string StringAt1235()
	{
		return Cache[1235] ?? DecodeText(1235, 204738, 17);
	}

	public static string StringAt1236()
	{
		// 204755 + 19 = 204774, where StringAt1237 starts its 20-character span.
		return Cache[1236] ?? DecodeText(1236, 204755, 19);
	}

	public static string StringAt1237()
	{
		return Cache[1237] ?? DecodeText(1237, 204774, 20);
	}

	public static string StringAt1238()
	{
		return Cache[1238] ?? DecodeText(1238, 204794, 11);
	}

	public static string StringAt1239()
	{
		return Cache[1239] ?? DecodeText(1239, 204805, 34);
	}

	public static string StringAt1240()
	{
		return Cache[1240] ?? DecodeText(1240, 204839, 33);
	}

	public static string StringAt1241()
	{
		return Cache[1241] ?? DecodeText(1241, 204872, 42);
	}

	public static string StringAt1242()
	{
		return Cache[1242] ?? DecodeText(1242, 204914, 54);
	}

	public static string StringAt1243()
	{
		return Cache[1243] ?? DecodeText(1243, 204968, 52);
	}

	public static string StringAt1244()
	{
		return Cache[1244] ?? DecodeText(1244, 205020, 53);
	}

	public static string StringAt1245()
	{
		return Cache[1245] ?? DecodeText(1245, 205073, 26);
	}

	public static string StringAt1246()
	{
		return Cache[1246] ?? DecodeText(1246, 205099, 24);
	}

	public static string StringAt1247()
	{
		return Cache[1247] ?? DecodeText(1247, 205123, 22);
	}

	public static string StringAt1248()
	{
		return Cache[1248] ?? DecodeText(1248, 205145, 15);
	}

	public static string StringAt1249()
	{
		return Cache[1249] ?? DecodeText(1249, 205160, 9);
	}

	public static string StringAt1250()
	{
		// StringAt1249 and StringAt1250 each read 9 characters, from 205160 and 205169. Together
		// they cover 205160 up to 205178, the start of StringAt1251.
		return Cache[1250] ?? DecodeText(1250, 205169, 9);
	}

	public static string StringAt1251()
	{
		return Cache[1251] ?? DecodeText(1251, 205178, 40);
	}

	public static string StringAt1252()
	{
		return Cache[1252] ?? DecodeText(1252, 205218, 36);
	}

	public static string StringAt1253()
	{
		return Cache[1253] ?? DecodeText(1253, 205254, 59);
	}

	public static string StringAt1254()
	{
		// Like StringAt1253, this reads 59 characters. Its start of 205313 is 205254 + 59, the end
		// of that earlier span.
		return Cache[1254] ?? DecodeText(1254, 205313, 59);
	}

	public static string StringAt1255()
	{
		return Cache[1255] ?? DecodeText(1255, 205372, 57);
	}

	public static string StringAt1256()
	{
		return Cache[1256] ?? DecodeText(1256, 205429, 67);
	}

	public static string StringAt1257()
	{
		return Cache[1257] ?? DecodeText(1257, 205496, 23);
	}

	public static string StringAt1258()
	{
		return Cache[1258] ?? DecodeText(1258, 205519, 25);
	}

	public static string StringAt1259()
	{
		// 110 characters from 205544 end at 205654. StringAt1260 then reads 98 from there, ending
		// at 205752.
		return Cache[1259] ?? DecodeText(1259, 205544, 110);
	}

	public static string StringAt1260()
	{
		return Cache[1260] ?? DecodeText(1260, 205654, 98);
	}

	public static string StringAt1261()
	{
		return Cache[1261] ?? DecodeText(1261, 205752, 37);
	}

	public static string StringAt1262()
	{
		return Cache[1262] ?? DecodeText(1262, 205789, 34);
	}

	public static string StringAt1263()
	{
		return Cache[1263] ?? DecodeText(1263, 205823, 26);
	}

	public static string StringAt1264()
	{
		return Cache[1264] ?? DecodeText(1264, 205849, 38);
	}

	public static string StringAt1265()
	{
		return Cache[1265] ?? DecodeText(1265, 205887, 18);
	}

	public static string StringAt1266()
	{
		return Cache[1266] ?? DecodeText(1266, 205905, 31);
	}

	public static string StringAt1267()
	{
		return Cache[1267] ?? DecodeText(1267, 205936, 33);
	}

	public static string StringAt1268()
	{
		return Cache[1268] ?? DecodeText(1268, 205969, 29);
	}

	public static string StringAt1269()
	{
		return Cache[1269] ?? DecodeText(1269, 205998, 33);
	}

	public static string StringAt1270()
	{
		// 206031 + 41 = 206072, the start StringAt1271 passes.
		return Cache[1270] ?? DecodeText(1270, 206031, 41);
	}

	public static string StringAt1271()
	{
		return Cache[1271] ?? DecodeText(1271, 206072, 32);
	}

	public static string StringAt1272()
	{
		return Cache[1272] ?? DecodeText(1272, 206104, 36);
	}

	public static string StringAt1273()
	{
		return Cache[1273] ?? DecodeText(1273, 206140, 41);
	}

	public static string StringAt1274()
	{
		return Cache[1274] ?? DecodeText(1274, 206181, 33);
	}

	public static string StringAt1275()
	{
		return Cache[1275] ?? DecodeText(1275, 206214, 34);
	}

	public static string StringAt1276()
	{
		return Cache[1276] ?? DecodeText(1276, 206248, 31);
	}

	public static string StringAt1277()
	{
		return Cache[1277] ?? DecodeText(1277, 206279, 58);
	}

	public static string StringAt1278()
	{
		return Cache[1278] ?? DecodeText(1278, 206337, 54);
	}

	public static string StringAt1279()
	{
		// 71 characters from 206391 end at 206462, where StringAt1280 reads 80.
		return Cache[1279] ?? DecodeText(1279, 206391, 71);
	}

	public static string StringAt1280()
	{
		return Cache[1280] ?? DecodeText(1280, 206462, 80);
	}

	public static string StringAt1281()
	{
		return Cache[1281] ?? DecodeText(1281, 206542, 49);
	}

	public static string StringAt1282()
	{
		return Cache[1282] ?? DecodeText(1282, 206591, 49);
	}

	public static string StringAt1283()
	{
		return Cache[1283] ?? DecodeText(1283, 206640, 68);
	}

	public static string StringAt1284()
	{
		return Cache[1284] ?? DecodeText(1284, 206708, 56);
	}

	public static string StringAt1285()
	{
		return Cache[1285] ?? DecodeText(1285, 206764, 65);
	}

	public static string StringAt1286()
	{
		return Cache[1286] ?? DecodeText(1286, 206829, 64);
	}

	public static string StringAt1287()
	{
		return Cache[1287] ?? DecodeText(1287, 206893, 39);
	}

	public static string StringAt1288()
	{
		return Cache[1288] ?? DecodeText(1288, 206932, 30);
	}

	public static string StringAt1289()
	{
		return Cache[1289] ?? DecodeText(1289, 206962, 38);
	}

	public static string StringAt1290()
	{
		// 207000 + 43 = 207043, the literal start given by StringAt1291.
		return Cache[1290] ?? DecodeText(1290, 207000, 43);
	}

	public static string StringAt1291()
	{
		return Cache[1291] ?? DecodeText(1291, 207043, 39);
	}

	public static string StringAt1292()
	{
		return Cache[1292] ?? DecodeText(1292, 207082, 37);
	}

	public static string StringAt1293()
	{
		return Cache[1293] ?? DecodeText(1293, 207119, 56);
	}

	public static string StringAt1294()
	{
		return Cache[1294] ?? DecodeText(1294, 207175, 56);
	}

	public static string StringAt1295()
	{
		return Cache[1295] ?? DecodeText(1295, 207231, 57);
	}

	public static string StringAt1296()
	{
		return Cache[1296] ?? DecodeText(1296, 207288, 49);
	}

	public static string StringAt1297()
	{
		return Cache[1297] ?? DecodeText(1297, 207337, 38);
	}

	public static string StringAt1298()
	{
		return Cache[1298] ?? DecodeText(1298, 207375, 46);
	}

	public static string StringAt1299()
	{
		return Cache[1299] ?? DecodeText(1299, 207421, 37);
	}

	public static string StringAt1300()
	{
		// StringAt1300 and StringAt1301 both read 44 characters, from 207458 and 207502. The
		// second start equals the first plus 44.
		return Cache[1300] ?? DecodeText(1300, 207458, 44);
	}

	public static string StringAt1301()
	{
		return Cache[1301] ?? DecodeText(1301, 207502, 44);
	}

	public static string StringAt1302()
	{
		return Cache[1302] ?? DecodeText(1302, 207546, 51);
	}

	public static string StringAt1303()
	{
		return Cache[1303] ?? DecodeText(1303, 207597, 35);
	}

	public static string StringAt1304()
	{
		return Cache[1304] ?? DecodeText(1304, 207632, 37);
	}

	public static string StringAt1305()
	{
		return Cache[1305] ?? DecodeText(1305, 207669, 31);
	}

	public static string StringAt1306()
	{
		return Cache[1306] ?? DecodeText(1306, 207700, 31);
	}

	public static string StringAt1307()
	{
		return Cache[1307] ?? DecodeText(1307, 207731, 36);
	}

	public static string StringAt1308()
	{
		return Cache[1308] ?? DecodeText(1308, 207767, 43);
	}

	public static string StringAt1309()
	{
		// 47 characters at 207810 run to 207857, where StringAt1310 takes 58.
		return Cache[1309] ?? DecodeText(1309, 207810, 47);
	}

	public static string StringAt1310()
	{
		return Cache[1310] ?? DecodeText(1310, 207857, 58);
	}

	public static string StringAt1311()
	{
		return Cache[1311] ?? DecodeText(1311, 207915, 30);
	}

	public static string StringAt1312()
	{
		return Cache[1312] ?? DecodeText(1312, 207945, 36);
	}

	public static string StringAt1313()
	{
		return Cache[1313] ?? DecodeText(1313, 207981, 56);
	}

	public static string StringAt1314()
	{
		return Cache[1314] ?? DecodeText(1314, 208037, 49);
	}

	public static string StringAt1315()
	{
		// 208086 + 54 = 208140, the start used by StringAt1316.
		return Cache[1315] ?? DecodeText(1315, 208086, 54);
	}

	public static string StringAt1316()
	{
		return Cache[1316] ?? DecodeText(1316, 208140, 49);
	}

	public static string StringAt1317()
	{
		return Cache[1317] ?? DecodeText(1317, 208189, 55);
	}

	public static string StringAt1318()
	{
		return Cache[1318] ?? DecodeText(1318, 208244, 48);
	}

	public static string StringAt1319()
	{
		return Cache[1319] ?? DecodeText(1319, 208292, 47);
	}

	public static string StringAt1320()
	{
		return Cache[1320] ?? DecodeText(1320, 208339, 43);
	}

	public static string StringAt1321()
	{
		return Cache[1321] ?? DecodeText(1321, 208382, 47);
	}

	public static string StringAt1322()
	{
		return Cache[1322] ?? DecodeText(1322, 208429, 42);
	}

	public static string StringAt1323()
	{
		return Cache[1323] ?? DecodeText(1323, 208471, 41);
	}

	public static string StringAt1324()
	{
		return Cache[1324] ?? DecodeText(1324, 208512, 30);
	}

	public static string StringAt1325()
	{
		return Cache[1325] ?? DecodeText(1325, 208542, 38);
	}

	public static string StringAt1326()
	{
		return Cache[1326] ?? DecodeText(1326, 208580, 37);
	}

	public static string StringAt1327()
	{
		return Cache[1327] ?? DecodeText(1327, 208617, 41);
	}

	public static string StringAt1328()
	{
		return Cache[1328] ?? DecodeText(1328, 208658, 28);
	}

	public static string StringAt1329()
	{
		return Cache[1329] ?? DecodeText(1329, 208686, 15);
	}

	public static string StringAt1330()
	{
		// 11 characters from 208701 end at 208712, where StringAt1331 begins reading 23.
		return Cache[1330] ?? DecodeText(1330, 208701, 11);
	}

	public static string StringAt1331()
	{
		return Cache[1331] ?? DecodeText(1331, 208712, 23);
	}

	public static string StringAt1332()
	{
		return Cache[1332] ?? DecodeText(1332, 208735, 22);
	}

	public static string StringAt1333()
	{
		// StringAt1333 through StringAt1335 each read 11 characters, at 208757, 208768 and 208779.
		// The shared count still yields three separate spans that end at 208790.
		return Cache[1333] ?? DecodeText(1333, 208757, 11);
	}

	public static string StringAt1334()
	{
		return Cache[1334] ?? DecodeText(1334, 208768, 11);
	}

	public static string StringAt1335()
	{
		return Cache[1335] ?? DecodeText(1335, 208779, 11);
	}

	public static string StringAt1336()
	{
		// 9 characters from 208790 end at 208799, where StringAt1337 reads a much longer 49.
		return Cache[1336] ?? DecodeText(1336, 208790, 9);
	}

	public static string StringAt1337()
	{
		return Cache[1337] ?? DecodeText(1337, 208799, 49);
	}

	public static string StringAt1338()
	{
		return Cache[1338] ?? DecodeText(1338, 208848, 42);
	}

	public static string StringAt1339()
	{
		return Cache[1339] ?? DecodeText(1339, 208890, 18);
	}

	public static string StringAt1340()
	{
		return Cache[1340] ?? DecodeText(1340, 208908, 14);
	}

	public static string StringAt1341()
	{
		return Cache[1341] ?? DecodeText(1341, 208922, 43);
	}

	public static string StringAt1342()
	{
		return Cache[1342] ?? DecodeText(1342, 208965, 48);
	}

	public static string StringAt1343()
	{
		// 209013 + 50 = 209063, the start passed by StringAt1344.
		return Cache[1343] ?? DecodeText(1343, 209013, 50);
	}

	public static string StringAt1344()
	{
		return Cache[1344] ?? DecodeText(1344, 209063, 42);
	}

	public static string StringAt1345()
	{
		return Cache[1345] ?? DecodeText(1345, 209105, 37);
	}

	public static string StringAt1346()
	{
		return Cache[1346] ?? DecodeText(1346, 209142, 27);
	}

	public static string StringAt1347()
	{
		return Cache[1347] ?? DecodeText(1347, 209169, 59);
	}

	public static string StringAt1348()
	{
		return Cache[1348] ?? DecodeText(1348, 209228, 67);
	}

	public static string StringAt1349()
	{
		return Cache[1349] ?? DecodeText(1349, 209295, 68);
	}

	public static string StringAt1350()
	{
		return Cache[1350] ?? DecodeText(1350, 209363, 60);
	}

	public static string StringAt1351()
	{
		// 69 characters from 209423 reach 209492, the start StringAt1352 uses.
		return Cache[1351] ?? DecodeText(1351, 209423, 69);
	}

	public static string StringAt1352()
	{
		return Cache[1352] ?? DecodeText(1352, 209492, 64);
	}

	public static string StringAt1353()
	{
		return Cache[1353] ?? DecodeText(1353, 209556, 56);
	}

	public static string StringAt1354()
	{
		return Cache[1354] ?? DecodeText(1354, 209612, 49);
	}

	public static string StringAt1355()
	{
		return Cache[1355] ?? DecodeText(1355, 209661, 74);
	}

	public static string StringAt1356()
	{
		return Cache[1356] ?? DecodeText(1356, 209735, 70);
	}

	public static string StringAt1357()
	{
		return Cache[1357] ?? DecodeText(1357, 209805, 40);
	}

	public static string StringAt1358()
	{
		return Cache[1358] ?? DecodeText(1358, 209845, 37);
	}

	public static string StringAt1359()
	{
		return Cache[1359] ?? DecodeText(1359, 209882, 41);
	}

	public static string StringAt1360()
	{
		return Cache[1360] ?? DecodeText(1360, 209923, 31);
	}

	public static string StringAt1361()
	{
		return Cache[1361] ?? DecodeText(1361, 209954, 38);
	}

	public static string StringAt1362()
	{
		return Cache[1362] ?? DecodeText(1362, 209992, 35);
	}

	public static string StringAt1363()
	{
		return Cache[1363] ?? DecodeText(1363, 210027, 30);
	}

	public static string StringAt1364()
	{
		return Cache[1364] ?? DecodeText(1364, 210057, 33);
	}

	public static string StringAt1365()
	{
		return Cache[1365] ?? DecodeText(1365, 210090, 55);
	}

	public static string StringAt1366()
	{
		// 49 characters at 210145 end at 210194, which is where StringAt1367 begins.
		return Cache[1366] ?? DecodeText(1366, 210145, 49);
	}

	public static string StringAt1367()
	{
		return Cache[1367] ?? DecodeText(1367, 210194, 37);
	}

	public static string StringAt1368()
	{
		return Cache[1368] ?? DecodeText(1368, 210231, 38);
	}

	public static string StringAt1369()
	{
		return Cache[1369] ?? DecodeText(1369, 210269, 40);
	}

	public static string StringAt1370()
	{
		return Cache[1370] ?? DecodeText(1370, 210309, 34);
	}

	public static string StringAt1371()
	{
		return Cache[1371] ?? DecodeText(1371, 210343, 36);
	}

	public static string StringAt1372()
	{
		return Cache[1372] ?? DecodeText(1372, 210379, 44);
	}

	public static string StringAt1373()
	{
		return Cache[1373] ?? DecodeText(1373, 210423, 32);
	}

	public static string StringAt1374()
	{
		return Cache[1374] ?? DecodeText(1374, 210455, 30);
	}

	public static string StringAt1375()
	{
		return Cache[1375] ?? DecodeText(1375, 210485, 36);
	}

	public static string StringAt1376()
	{
		return Cache[1376] ?? DecodeText(1376, 210521, 26);
	}

	public static string StringAt1377()
	{
		return Cache[1377] ?? DecodeText(1377, 210547, 31);
	}

	public static string StringAt1378()
	{
		return Cache[1378] ?? DecodeText(1378, 210578, 24);
	}

	public static string StringAt1379()
	{
		return Cache[1379] ?? DecodeText(1379, 210602, 31);
	}

	public static string StringAt1380()
	{
		// 210633 + 23 = 210656, the start of StringAt1381's 27 characters.
		return Cache[1380] ?? DecodeText(1380, 210633, 23);
	}

	public static string StringAt1381()
	{
		return Cache[1381] ?? DecodeText(1381, 210656, 27);
	}

	public static string StringAt1382()
	{
		return Cache[1382] ?? DecodeText(1382, 210683, 32);
	}

	public static string StringAt1383()
	{
		return Cache[1383] ?? DecodeText(1383, 210715, 25);
	}

	public static string StringAt1384()
	{
		return Cache[1384] ?? DecodeText(1384, 210740, 31);
	}

	public static string StringAt1385()
	{
		return Cache[1385] ?? DecodeText(1385, 210771, 46);
	}

	public static string StringAt1386()
	{
		return Cache[1386] ?? DecodeText(1386, 210817, 43);
	}

	public static string StringAt1387()
	{
		// 86 characters from 210860 run to 210946. StringAt1388 then reads 68 from there.
		return Cache[1387] ?? DecodeText(1387, 210860, 86);
	}

	public static string StringAt1388()
	{
		return Cache[1388] ?? DecodeText(1388, 210946, 68);
	}

	public static string StringAt1389()
	{
		return Cache[1389] ?? DecodeText(1389, 211014, 11);
	}

	public static string StringAt1390()
	{
		return Cache[1390] ?? DecodeText(1390, 211025, 10);
	}

	public static string StringAt1391()
	{
		return Cache[1391] ?? DecodeText(1391, 211035, 28);
	}

	public static string StringAt1392()
	{
		return Cache[1392] ?? DecodeText(1392, 211063, 25);
	}

	public static string StringAt1393()
	{
		return Cache[1393] ?? DecodeText(1393, 211088, 16);
	}

	public static string StringAt1394()
	{
		return Cache[1394] ?? DecodeText(1394, 211104, 10);
	}

	public static string StringAt1395()
	{
		return Cache[1395] ?? DecodeText(1395, 211114, 17);
	}

	public static string StringAt1396()
	{
		return Cache[1396] ?? DecodeText(1396, 211131, 11);
	}

	public static string StringAt1397()
	{
		return Cache[1397] ?? DecodeText(1397, 211142, 15);
	}

	public static string StringAt1398()
	{
		return Cache[1398] ?? DecodeText(1398, 211157, 12);
	}

	public static string StringAt1399()
	{
		return Cache[1399] ?? DecodeText(1399, 211169, 26);
	}

	public static string StringAt1400()
	{
		// 22 characters at 211195 end at 211217, the start given by StringAt1401.
		return Cache[1400] ?? DecodeText(1400, 211195, 22);
	}

	public static string StringAt1401()
	{
		return Cache[1401] ?? DecodeText(1401, 211217, 28);
	}

	public static string StringAt1402()
	{
		return Cache[1402] ?? DecodeText(1402, 211245, 32);
	}

	public static string StringAt1403()
	{
		return Cache[1403] ?? DecodeText(1403, 211277, 26);
	}

	public static string StringAt1404()
	{
		return Cache[1404] ?? DecodeText(1404, 211303, 25);
	}

	public static string StringAt1405()
	{
		return Cache[1405] ?? DecodeText(1405, 211328, 23);
	}

	public static string StringAt1406()
	{
		return Cache[1406] ?? DecodeText(1406, 211351, 22);
	}

	public static string StringAt1407()
	{
		// 211373 + 30 = 211403, where StringAt1408 reads 22.
		return Cache[1407] ?? DecodeText(1407, 211373, 30);
	}

	public static string StringAt1408()
	{
		return Cache[1408] ?? DecodeText(1408, 211403, 22);
	}

	public static string StringAt1409()
	{
		return Cache[1409] ?? DecodeText(1409, 211425, 26);
	}

	public static string StringAt1410()
	{
		return Cache[1410] ?? DecodeText(1410, 211451, 18);
	}

	public static string StringAt1411()
	{
		return Cache[1411] ?? DecodeText(1411, 211469, 14);
	}

	public static string StringAt1412()
	{
		return Cache[1412] ?? DecodeText(1412, 211483, 16);
	}

	public static string StringAt1413()
	{
		return Cache[1413] ?? DecodeText(1413, 211499, 22);
	}

	public static string StringAt1414()
	{
		return Cache[1414] ?? DecodeText(1414, 211521, 24);
	}

	public static string StringAt1415()
	{
		return Cache[1415] ?? DecodeText(1415, 211545, 17);
	}

	public static string StringAt1416()
	{
		return Cache[1416] ?? DecodeText(1416, 211562, 18);
	}

	public static string StringAt1417()
	{
		return Cache[1417] ?? DecodeText(1417, 211580, 16);
	}

	public static string StringAt1418()
	{
		// 22 characters from 211596 reach 211618, the start StringAt1419 passes.
		return Cache[1418] ?? DecodeText(1418, 211596, 22);
	}

	public static string StringAt1419()
	{
		return Cache[1419] ?? DecodeText(1419, 211618, 19);
	}

	public static string StringAt1420()
	{
		return Cache[1420] ?? DecodeText(1420, 211637, 14);
	}

	public static string StringAt1421()
	{
		return Cache[1421] ?? DecodeText(1421, 211651, 18);
	}

	public static string StringAt1422()
	{
		// 8 characters from 211669 end at 211677. After the 4-character span of StringAt1218, this
		// is one of the shortest requests in this part.
		return Cache[1422] ?? DecodeText(1422, 211669, 8);
	}

	public static string StringAt1423()
	{
		return Cache[1423] ?? DecodeText(1423, 211677, 13);
	}

	public static string StringAt1424()
	{
		return Cache[1424] ?? DecodeText(1424, 211690, 10);
	}

	public static string StringAt1425()
	{
		return Cache[1425] ?? DecodeText(1425, 211700, 29);
	}

	public static string StringAt1426()
	{
		return Cache[1426] ?? DecodeText(1426, 211729, 29);
	}

	public static string StringAt1427()
	{
		return Cache[1427] ?? DecodeText(1427, 211758, 21);
	}

	public static string StringAt1428()
	{
		return Cache[1428] ?? DecodeText(1428, 211779, 21);
	}

	public static string StringAt1429()
	{
		return Cache[1429] ?? DecodeText(1429, 211800, 12);
	}

	public static string StringAt1430()
	{
		return Cache[1430] ?? DecodeText(1430, 211812, 10);
	}

	public static string StringAt1431()
	{
		// 64 characters at 211822 run to 211886, where StringAt1432 reads 75.
		return Cache[1431] ?? DecodeText(1431, 211822, 64);
	}

	public static string StringAt1432()
	{
		return Cache[1432] ?? DecodeText(1432, 211886, 75);
	}

	public static string StringAt1433()
	{
		return Cache[1433] ?? DecodeText(1433, 211961, 55);
	}

	public static string StringAt1434()
	{
		return Cache[1434] ?? DecodeText(1434, 212016, 53);
	}

	public static string StringAt1435()
	{
		return Cache[1435] ?? DecodeText(1435, 212069, 78);
	}

	public static string StringAt1436()
	{
		// 212147 + 70 = 212217, the start of StringAt1437.
		return Cache[1436] ?? DecodeText(1436, 212147, 70);
	}

	public static string StringAt1437()
	{
		return Cache[1437] ?? DecodeText(1437, 212217, 54);
	}

	public static string StringAt1438()
	{
		return Cache[1438] ?? DecodeText(1438, 212271, 56);
	}

	public static string StringAt1439()
	{
		return Cache[1439] ?? DecodeText(1439, 212327, 57);
	}

	public static string StringAt1440()
	{
		return Cache[1440] ?? DecodeText(1440, 212384, 48);
	}

	public static string StringAt1441()
	{
		return Cache[1441] ?? DecodeText(1441, 212432, 36);
	}

	public static string StringAt1442()
	{
		return Cache[1442] ?? DecodeText(1442, 212468, 27);
	}

	public static string StringAt1443()
	{
		return Cache[1443] ?? DecodeText(1443, 212495, 29);
	}

	public static string StringAt1444()
	{
		return Cache[1444] ?? DecodeText(1444, 212524, 21);
	}

	public static string StringAt1445()
	{
		return Cache[1445] ?? DecodeText(1445, 212545, 50);
	}

	public static string StringAt1446()
	{
		return Cache[1446] ?? DecodeText(1446, 212595, 47);
	}

	public static string StringAt1447()
	{
		return Cache[1447] ?? DecodeText(1447, 212642, 74);
	}

	public static string StringAt1448()
	{
		return Cache[1448] ?? DecodeText(1448, 212716, 63);
	}

	public static string StringAt1449()
	{
		return Cache[1449] ?? DecodeText(1449, 212779, 71);
	}

	public static string StringAt1450()
	{
		return Cache[1450] ?? DecodeText(1450, 212850, 65);
	}

	public static string StringAt1451()
	{
		// StringAt1451 and StringAt1452 both read 92 characters. The first runs from 212915 to
		// 213007, and the second from there to 213099.
		return Cache[1451] ?? DecodeText(1451, 212915, 92);
	}

	public static string StringAt1452()
	{
		return Cache[1452] ?? DecodeText(1452, 213007, 92);
	}

	public static string StringAt1453()
	{
		return Cache[1453] ?? DecodeText(1453, 213099, 69);
	}

	public static string StringAt1454()
	{
		return Cache[1454] ?? DecodeText(1454, 213168, 60);
	}

	public static string StringAt1455()
	{
		return Cache[1455] ?? DecodeText(1455, 213228, 77);
	}

	public static string StringAt1456()
	{
		// 73 characters from 213305 end at 213378, which is where StringAt1457 starts.
		return Cache[1456] ?? DecodeText(1456, 213305, 73);
	}

	public static string StringAt1457()
	{
		return Cache[1457] ?? DecodeText(1457, 213378, 67);
	}

	public static string StringAt1458()
	{
		return Cache[1458] ?? DecodeText(1458, 213445, 59);
	}

	public static string StringAt1459()
	{
		return Cache[1459] ?? DecodeText(1459, 213504, 43);
	}

	public static string StringAt1460()
	{
		return Cache[1460] ?? DecodeText(1460, 213547, 34);
	}

	public static string StringAt1461()
	{
		return Cache[1461] ?? DecodeText(1461, 213581, 70);
	}

	public static string StringAt1462()
	{
		return Cache[1462] ?? DecodeText(1462, 213651, 67);
	}

	public static string StringAt1463()
	{
		return Cache[1463] ?? DecodeText(1463, 213718, 74);
	}

	public static string StringAt1464()
	{
		return Cache[1464] ?? DecodeText(1464, 213792, 55);
	}

	public static string StringAt1465()
	{
		return Cache[1465] ?? DecodeText(1465, 213847, 43);
	}

	public static string StringAt1466()
	{
		// StringAt1465 and this accessor each read 43 characters, from 213847 and 213890. Together
		// they reach 213933, the start of StringAt1467.
		return Cache[1466] ?? DecodeText(1466, 213890, 43);
	}

	public static string StringAt1467()
	{
		return Cache[1467] ?? DecodeText(1467, 213933, 62);
	}

	public static string StringAt1468()
	{
		return Cache[1468] ?? DecodeText(1468, 213995, 50);
	}

	public static string StringAt1469()
	{
		return Cache[1469] ?? DecodeText(1469, 214045, 58);
	}

	public static string StringAt1470()
	{
		return Cache[1470] ?? DecodeText(1470, 214103, 59);
	}

	public static string StringAt1471()
	{
		return Cache[1471] ?? DecodeText(1471, 214162, 75);
	}

	public static string StringAt1472()
	{
		return Cache[1472] ?? DecodeText(1472, 214237, 65);
	}

	public static string StringAt1473()
	{
		return Cache[1473] ?? DecodeText(1473, 214302, 57);
	}

	public static string StringAt1474()
	{
		return Cache[1474] ?? DecodeText(1474, 214359, 47);
	}

	public static string StringAt1475()
	{
		// 14 characters at 214406 end at 214420, where StringAt1476 reads 18.
		return Cache[1475] ?? DecodeText(1475, 214406, 14);
	}

	public static string StringAt1476()
	{
		return Cache[1476] ?? DecodeText(1476, 214420, 18);
	}

	public static string StringAt1477()
	{
		return Cache[1477] ?? DecodeText(1477, 214438, 26);
	}

	public static string StringAt1478()
	{
		return Cache[1478] ?? DecodeText(1478, 214464, 30);
	}

	public static string StringAt1479()
	{
		return Cache[1479] ?? DecodeText(1479, 214494, 50);
	}

	public static string StringAt1480()
	{
		// 214544 + 45 = 214589, the start used by StringAt1481.
		return Cache[1480] ?? DecodeText(1480, 214544, 45);
	}

	public static string StringAt1481()
	{
		return Cache[1481] ?? DecodeText(1481, 214589, 70);
	}

	public static string StringAt1482()
	{
		return Cache[1482] ?? DecodeText(1482, 214659, 60);
	}

	public static string StringAt1483()
	{
		return Cache[1483] ?? DecodeText(1483, 214719, 45);
	}

	public static string StringAt1484()
	{
		return Cache[1484] ?? DecodeText(1484, 214764, 37);
	}

	public static string StringAt1485()
	{
		// 58 characters from 214801 reach 214859, the start StringAt1486 passes.
		return Cache[1485] ?? DecodeText(1485, 214801, 58);
	}

	public static string StringAt1486()
	{
		return Cache[1486] ?? DecodeText(1486, 214859, 43);
	}

	public static string StringAt1487()
	{
		return Cache[1487] ?? DecodeText(1487, 214902, 55);
	}

	public static string StringAt1488()
	{
		return Cache[1488] ?? DecodeText(1488, 214957, 45);
	}

	public static string StringAt1489()
	{
		return Cache[1489] ?? DecodeText(1489, 215002, 51);
	}

	public static string StringAt1490()
	{
		return Cache[1490] ?? DecodeText(1490, 215053, 43);
	}

	public static string StringAt1491()
	{
		return Cache[1491] ?? DecodeText(1491, 215096, 58);
	}

	public static string StringAt1492()
	{
		return Cache[1492] ?? DecodeText(1492, 215154, 49);
	}

	public static string StringAt1493()
	{
		return Cache[1493] ?? DecodeText(1493, 215203, 65);
	}

	public static string StringAt1494()
	{
		// 47 characters at 215268 run to 215315, where StringAt1495 reads 50.
		return Cache[1494] ?? DecodeText(1494, 215268, 47);
	}

	public static string StringAt1495()
	{
		return Cache[1495] ?? DecodeText(1495, 215315, 50);
	}

	public static string StringAt1496()
	{
		return Cache[1496] ?? DecodeText(1496, 215365, 42);
	}

	public static string StringAt1497()
	{
		return Cache[1497] ?? DecodeText(1497, 215407, 52);
	}

	public static string StringAt1498()
	{
		return Cache[1498] ?? DecodeText(1498, 215459, 50);
	}

	public static string StringAt1499()
	{
		return Cache[1499] ?? DecodeText(1499, 215509, 81);
	}

	public static string StringAt1500()
	{
		// StringAt1499, StringAt1500 and StringAt1502 all read 81 characters. This one runs from
		// 215590 to 215671, which is 215509 + 81, the end of StringAt1499's span.
		return Cache[1500] ?? DecodeText(1500, 215590, 81);
	}

	public static string StringAt1501()
	{
		// 95 characters from 215671 end at 215766. StringAt1502 then reads its 81 from there to
		// 215847.
		return Cache[1501] ?? DecodeText(1501, 215671, 95);
	}

	public static string StringAt1502()
	{
		return Cache[1502] ?? DecodeText(1502, 215766, 81);
	}

	public static string StringAt1503()
	{
		return Cache[1503] ?? DecodeText(1503, 215847, 42);
	}

	public static string StringAt1504()
	{
		return Cache[1504] ?? DecodeText(1504, 215889, 41);
	}

	public static string StringAt1505()
	{
		return Cache[1505] ?? DecodeText(1505, 215930, 25);
	}

	public static string StringAt1506()
	{
		return Cache[1506] ?? DecodeText(1506, 215955, 21);
	}

	public static string StringAt1507()
	{
		return Cache[1507] ?? DecodeText(1507, 215976, 30);
	}

	public static string StringAt1508()
	{
		return Cache[1508] ?? DecodeText(1508, 216006, 22);
	}

	public static string StringAt1509()
	{
		// 216028 + 14 = 216042, where StringAt1510 reads 11.
		return Cache[1509] ?? DecodeText(1509, 216028, 14);
	}

	public static string StringAt1510()
	{
		return Cache[1510] ?? DecodeText(1510, 216042, 11);
	}

	public static string StringAt1511()
	{
		// This last span runs from 216053 to 216062. The accessors in this part therefore reach
		// from 201558 up to 216062, a distance of 14504 characters.
		return Cache[1511] ?? DecodeText(1511, 216053, 9);
	}
}
