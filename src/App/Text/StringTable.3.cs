/*
 * Supplies 229 static string accessors, one for each table index from 4042 to 4270, and every one
 * has the same shape. Each returns the entry in StringTable.Cache at its own index when that entry
 * is not null. Otherwise it returns the result of coo, called with that index and two further
 * numbers. Those numbers form one unbroken range: each call's second argument equals the previous
 * call's second plus third argument. The range starts at 296584 and ends at 304438 + 58 = 304496.
 */
namespace App.Text
{
	internal partial class StringTable
	{
		/// <summary>
		/// The method number, the Cache index and coo's first argument are the same value, 4042. If
		/// a copied accessor changes one of these and not the others, it reads one slot but passes
		/// coo a different index.
		/// </summary>
		public static string CachedString4042()
		{
			// ?? tests only for null, so a slot holding any string, even an empty one, is returned
			// directly. A null slot sends the call to coo with the index, a start of 296584 and a
			// length of 36.
			return StringTable.Cache[4042] ?? coo(4042, 296584, 36);
		}

		public static string CachedString4043()
		{
			// Starts at 296620, exactly where 4042's range ends (296584 + 36), and spans 11, so
			// 4044 starts at 296631.
			return StringTable.Cache[4043] ?? coo(4043, 296620, 11);
		}

		public static string CachedString4044()
		{
			return StringTable.Cache[4044] ?? coo(4044, 296631, 27);
		}

		public static string CachedString4045()
		{
			// Nine long from 296658, which gives 296667 as the start for 4046.
			return StringTable.Cache[4045] ?? coo(4045, 296658, 9);
		}

		public static string CachedString4046()
		{
			// 117 long, so the next start is 296667 + 117 = 296784, the value 4047 passes.
			return StringTable.Cache[4046] ?? coo(4046, 296667, 117);
		}

		public static string CachedString4047()
		{
			return StringTable.Cache[4047] ?? coo(4047, 296784, 23);
		}

		public static string CachedString4048()
		{
			// 113 long from 296807, and 296807 + 113 = 296920 is where 4049 begins.
			return StringTable.Cache[4048] ?? coo(4048, 296807, 113);
		}

		public static string CachedString4049()
		{
			return StringTable.Cache[4049] ?? coo(4049, 296920, 12);
		}

		public static string CachedString4050()
		{
			return StringTable.Cache[4050] ?? coo(4050, 296932, 15);
		}

		public static string CachedString4051()
		{
			// 52 long from 296947, so 4052 starts at 296999.
			return StringTable.Cache[4051] ?? coo(4051, 296947, 52);
		}

		public static string CachedString4052()
		{
			return StringTable.Cache[4052] ?? coo(4052, 296999, 32);
		}

		public static string CachedString4053()
		{
			return StringTable.Cache[4053] ?? coo(4053, 297031, 33);
		}

		public static string CachedString4054()
		{
			// 31 long, so 297064 + 31 = 297095 is the start passed by 4055.
			return StringTable.Cache[4054] ?? coo(4054, 297064, 31);
		}

		public static string CachedString4055()
		{
			return StringTable.Cache[4055] ?? coo(4055, 297095, 34);
		}

		public static string CachedString4056()
		{
			// 65 long from 297129, which brings the running start to 297194 for 4057.
			return StringTable.Cache[4056] ?? coo(4056, 297129, 65);
		}

		public static string CachedString4057()
		{
			return StringTable.Cache[4057] ?? coo(4057, 297194, 29);
		}

		public static string CachedString4058()
		{
			return StringTable.Cache[4058] ?? coo(4058, 297223, 24);
		}

		public static string CachedString4059()
		{
			return StringTable.Cache[4059] ?? coo(4059, 297247, 9);
		}

		public static string CachedString4060()
		{
			// Seven long from 297256, so 4061 starts at 297263.
			return StringTable.Cache[4060] ?? coo(4060, 297256, 7);
		}

		public static string CachedString4061()
		{
			return StringTable.Cache[4061] ?? coo(4061, 297263, 33);
		}

		public static string CachedString4062()
		{
			return StringTable.Cache[4062] ?? coo(4062, 297296, 18);
		}

		public static string CachedString4063()
		{
			return StringTable.Cache[4063] ?? coo(4063, 297314, 44);
		}

		public static string CachedString4064()
		{
			// 57 long, so 297358 + 57 = 297415 is where 4065 begins.
			return StringTable.Cache[4064] ?? coo(4064, 297358, 57);
		}

		public static string CachedString4065()
		{
			return StringTable.Cache[4065] ?? coo(4065, 297415, 47);
		}

		public static string CachedString4066()
		{
			return StringTable.Cache[4066] ?? coo(4066, 297462, 16);
		}

		public static string CachedString4067()
		{
			// 161 long, the second longest range in this file after 4078's 177, so the next start
			// is 297478 + 161 = 297639.
			return StringTable.Cache[4067] ?? coo(4067, 297478, 161);
		}

		public static string CachedString4068()
		{
			return StringTable.Cache[4068] ?? coo(4068, 297639, 47);
		}

		public static string CachedString4069()
		{
			return StringTable.Cache[4069] ?? coo(4069, 297686, 37);
		}

		public static string CachedString4070()
		{
			// 77 long from 297723, so 4071 starts at 297800.
			return StringTable.Cache[4070] ?? coo(4070, 297723, 77);
		}

		public static string CachedString4071()
		{
			return StringTable.Cache[4071] ?? coo(4071, 297800, 57);
		}

		public static string CachedString4072()
		{
			return StringTable.Cache[4072] ?? coo(4072, 297857, 9);
		}

		public static string CachedString4073()
		{
			// Only two long, so 297866 + 2 = 297868 is the start passed by 4074.
			return StringTable.Cache[4073] ?? coo(4073, 297866, 2);
		}

		public static string CachedString4074()
		{
			// 146 long from 297868, which moves the next start past 298000 to 298014.
			return StringTable.Cache[4074] ?? coo(4074, 297868, 146);
		}

		public static string CachedString4075()
		{
			return StringTable.Cache[4075] ?? coo(4075, 298014, 87);
		}

		public static string CachedString4076()
		{
			// 52 long, so 298101 + 52 = 298153 is the start for 4077.
			return StringTable.Cache[4076] ?? coo(4076, 298101, 52);
		}

		public static string CachedString4077()
		{
			return StringTable.Cache[4077] ?? coo(4077, 298153, 166);
		}

		public static string CachedString4078()
		{
			// The longest range in this file, 177, so 298319 + 177 = 298496 is where 4079 begins.
			return StringTable.Cache[4078] ?? coo(4078, 298319, 177);
		}

		public static string CachedString4079()
		{
			return StringTable.Cache[4079] ?? coo(4079, 298496, 14);
		}

		public static string CachedString4080()
		{
			return StringTable.Cache[4080] ?? coo(4080, 298510, 44);
		}

		public static string CachedString4081()
		{
			return StringTable.Cache[4081] ?? coo(4081, 298554, 10);
		}

		public static string CachedString4082()
		{
			// 102 long from 298564, so 4083 starts at 298666.
			return StringTable.Cache[4082] ?? coo(4082, 298564, 102);
		}

		public static string CachedString4083()
		{
			return StringTable.Cache[4083] ?? coo(4083, 298666, 92);
		}

		public static string CachedString4084()
		{
			return StringTable.Cache[4084] ?? coo(4084, 298758, 11);
		}

		public static string CachedString4085()
		{
			return StringTable.Cache[4085] ?? coo(4085, 298769, 10);
		}

		public static string CachedString4086()
		{
			return StringTable.Cache[4086] ?? coo(4086, 298779, 30);
		}

		/// <summary>
		/// 4087, 4088 and 4089 take 5, 4 and 5, moving the start from 298809 through 298814 and
		/// 298818 to 298823.
		/// </summary>
		public static string CachedString4087()
		{
			return StringTable.Cache[4087] ?? coo(4087, 298809, 5);
		}

		public static string CachedString4088()
		{
			return StringTable.Cache[4088] ?? coo(4088, 298814, 4);
		}

		public static string CachedString4089()
		{
			return StringTable.Cache[4089] ?? coo(4089, 298818, 5);
		}

		public static string CachedString4090()
		{
			// 31 long, so 298823 + 31 = 298854 is where 4091 begins.
			return StringTable.Cache[4090] ?? coo(4090, 298823, 31);
		}

		public static string CachedString4091()
		{
			return StringTable.Cache[4091] ?? coo(4091, 298854, 4);
		}

		public static string CachedString4092()
		{
			return StringTable.Cache[4092] ?? coo(4092, 298858, 5);
		}

		public static string CachedString4093()
		{
			return StringTable.Cache[4093] ?? coo(4093, 298863, 27);
		}

		public static string CachedString4094()
		{
			return StringTable.Cache[4094] ?? coo(4094, 298890, 5);
		}

		public static string CachedString4095()
		{
			return StringTable.Cache[4095] ?? coo(4095, 298895, 28);
		}

		public static string CachedString4096()
		{
			return StringTable.Cache[4096] ?? coo(4096, 298923, 5);
		}

		public static string CachedString4097()
		{
			return StringTable.Cache[4097] ?? coo(4097, 298928, 31);
		}

		public static string CachedString4098()
		{
			return StringTable.Cache[4098] ?? coo(4098, 298959, 30);
		}

		public static string CachedString4099()
		{
			return StringTable.Cache[4099] ?? coo(4099, 298989, 22);
		}

		public static string CachedString4100()
		{
			// 73 long from 299011, ending at 299084, where 4101 starts.
			return StringTable.Cache[4100] ?? coo(4100, 299011, 73);
		}

		public static string CachedString4101()
		{
			return StringTable.Cache[4101] ?? coo(4101, 299084, 22);
		}

		public static string CachedString4102()
		{
			return StringTable.Cache[4102] ?? coo(4102, 299106, 25);
		}

		public static string CachedString4103()
		{
			// Three long, so 299131 + 3 = 299134.
			return StringTable.Cache[4103] ?? coo(4103, 299131, 3);
		}

		/// <summary>
		/// 4104 and 4105 both take 5, so they start at 299134 and 299139, and 4106 begins at
		/// 299144.
		/// </summary>
		public static string CachedString4104()
		{
			return StringTable.Cache[4104] ?? coo(4104, 299134, 5);
		}

		public static string CachedString4105()
		{
			return StringTable.Cache[4105] ?? coo(4105, 299139, 5);
		}

		public static string CachedString4106()
		{
			// 54 long, so 299144 + 54 = 299198 is the start for 4107.
			return StringTable.Cache[4106] ?? coo(4106, 299144, 54);
		}

		public static string CachedString4107()
		{
			return StringTable.Cache[4107] ?? coo(4107, 299198, 55);
		}

		public static string CachedString4108()
		{
			return StringTable.Cache[4108] ?? coo(4108, 299253, 33);
		}

		public static string CachedString4109()
		{
			return StringTable.Cache[4109] ?? coo(4109, 299286, 31);
		}

		public static string CachedString4110()
		{
			return StringTable.Cache[4110] ?? coo(4110, 299317, 36);
		}

		public static string CachedString4111()
		{
			return StringTable.Cache[4111] ?? coo(4111, 299353, 34);
		}

		public static string CachedString4112()
		{
			// 60 long from 299387, so 4113 starts at 299447.
			return StringTable.Cache[4112] ?? coo(4112, 299387, 60);
		}

		public static string CachedString4113()
		{
			return StringTable.Cache[4113] ?? coo(4113, 299447, 72);
		}

		public static string CachedString4114()
		{
			return StringTable.Cache[4114] ?? coo(4114, 299519, 48);
		}

		public static string CachedString4115()
		{
			return StringTable.Cache[4115] ?? coo(4115, 299567, 53);
		}

		public static string CachedString4116()
		{
			// Has the same length, 11, as 4043, but a different index and start, so the two
			// accessors read separate Cache slots and pass coo different arguments.
			return StringTable.Cache[4116] ?? coo(4116, 299620, 11);
		}

		public static string CachedString4117()
		{
			return StringTable.Cache[4117] ?? coo(4117, 299631, 42);
		}

		public static string CachedString4118()
		{
			return StringTable.Cache[4118] ?? coo(4118, 299673, 28);
		}

		public static string CachedString4119()
		{
			// 96 long, so 299701 + 96 = 299797 is where 4120 begins.
			return StringTable.Cache[4119] ?? coo(4119, 299701, 96);
		}

		public static string CachedString4120()
		{
			return StringTable.Cache[4120] ?? coo(4120, 299797, 56);
		}

		public static string CachedString4121()
		{
			return StringTable.Cache[4121] ?? coo(4121, 299853, 53);
		}

		public static string CachedString4122()
		{
			return StringTable.Cache[4122] ?? coo(4122, 299906, 60);
		}

		public static string CachedString4123()
		{
			return StringTable.Cache[4123] ?? coo(4123, 299966, 73);
		}

		public static string CachedString4124()
		{
			// 81 long from 300039, so 4125 starts at 300120.
			return StringTable.Cache[4124] ?? coo(4124, 300039, 81);
		}

		public static string CachedString4125()
		{
			// 123 long from 300120, so the next start is 300243.
			return StringTable.Cache[4125] ?? coo(4125, 300120, 123);
		}

		public static string CachedString4126()
		{
			return StringTable.Cache[4126] ?? coo(4126, 300243, 109);
		}

		public static string CachedString4127()
		{
			return StringTable.Cache[4127] ?? coo(4127, 300352, 12);
		}

		public static string CachedString4128()
		{
			// 103 long, so 300364 + 103 = 300467 is the start for 4129.
			return StringTable.Cache[4128] ?? coo(4128, 300364, 103);
		}

		public static string CachedString4129()
		{
			return StringTable.Cache[4129] ?? coo(4129, 300467, 98);
		}

		public static string CachedString4130()
		{
			return StringTable.Cache[4130] ?? coo(4130, 300565, 36);
		}

		public static string CachedString4131()
		{
			return StringTable.Cache[4131] ?? coo(4131, 300601, 51);
		}

		public static string CachedString4132()
		{
			return StringTable.Cache[4132] ?? coo(4132, 300652, 51);
		}

		public static string CachedString4133()
		{
			// 154 long, from 300703 to 300857.
			return StringTable.Cache[4133] ?? coo(4133, 300703, 154);
		}

		public static string CachedString4134()
		{
			return StringTable.Cache[4134] ?? coo(4134, 300857, 10);
		}

		public static string CachedString4135()
		{
			return StringTable.Cache[4135] ?? coo(4135, 300867, 11);
		}

		public static string CachedString4136()
		{
			// Two long, from 300878 to 300880.
			return StringTable.Cache[4136] ?? coo(4136, 300878, 2);
		}

		public static string CachedString4137()
		{
			return StringTable.Cache[4137] ?? coo(4137, 300880, 35);
		}

		public static string CachedString4138()
		{
			return StringTable.Cache[4138] ?? coo(4138, 300915, 37);
		}

		public static string CachedString4139()
		{
			return StringTable.Cache[4139] ?? coo(4139, 300952, 6);
		}

		public static string CachedString4140()
		{
			// Also two long, so 300958 + 2 = 300960 is where 4141 starts.
			return StringTable.Cache[4140] ?? coo(4140, 300958, 2);
		}

		public static string CachedString4141()
		{
			return StringTable.Cache[4141] ?? coo(4141, 300960, 13);
		}

		public static string CachedString4142()
		{
			return StringTable.Cache[4142] ?? coo(4142, 300973, 27);
		}

		public static string CachedString4143()
		{
			return StringTable.Cache[4143] ?? coo(4143, 301000, 17);
		}

		public static string CachedString4144()
		{
			return StringTable.Cache[4144] ?? coo(4144, 301017, 19);
		}

		public static string CachedString4145()
		{
			// 62 long from 301036, so 4146 starts at 301098.
			return StringTable.Cache[4145] ?? coo(4145, 301036, 62);
		}

		public static string CachedString4146()
		{
			return StringTable.Cache[4146] ?? coo(4146, 301098, 59);
		}

		public static string CachedString4147()
		{
			return StringTable.Cache[4147] ?? coo(4147, 301157, 24);
		}

		public static string CachedString4148()
		{
			return StringTable.Cache[4148] ?? coo(4148, 301181, 29);
		}

		public static string CachedString4149()
		{
			return StringTable.Cache[4149] ?? coo(4149, 301210, 4);
		}

		public static string CachedString4150()
		{
			return StringTable.Cache[4150] ?? coo(4150, 301214, 38);
		}

		public static string CachedString4151()
		{
			return StringTable.Cache[4151] ?? coo(4151, 301252, 9);
		}

		public static string CachedString4152()
		{
			return StringTable.Cache[4152] ?? coo(4152, 301261, 15);
		}

		public static string CachedString4153()
		{
			return StringTable.Cache[4153] ?? coo(4153, 301276, 6);
		}

		public static string CachedString4154()
		{
			return StringTable.Cache[4154] ?? coo(4154, 301282, 10);
		}

		public static string CachedString4155()
		{
			return StringTable.Cache[4155] ?? coo(4155, 301292, 26);
		}

		public static string CachedString4156()
		{
			return StringTable.Cache[4156] ?? coo(4156, 301318, 39);
		}

		public static string CachedString4157()
		{
			return StringTable.Cache[4157] ?? coo(4157, 301357, 37);
		}

		public static string CachedString4158()
		{
			return StringTable.Cache[4158] ?? coo(4158, 301394, 9);
		}

		public static string CachedString4159()
		{
			return StringTable.Cache[4159] ?? coo(4159, 301403, 17);
		}

		public static string CachedString4160()
		{
			return StringTable.Cache[4160] ?? coo(4160, 301420, 59);
		}

		/// <summary>
		/// 4160 and 4161 both span 59: 301420 + 59 = 301479, then 301479 + 59 = 301538.
		/// </summary>
		public static string CachedString4161()
		{
			return StringTable.Cache[4161] ?? coo(4161, 301479, 59);
		}

		public static string CachedString4162()
		{
			return StringTable.Cache[4162] ?? coo(4162, 301538, 18);
		}

		public static string CachedString4163()
		{
			return StringTable.Cache[4163] ?? coo(4163, 301556, 41);
		}

		public static string CachedString4164()
		{
			return StringTable.Cache[4164] ?? coo(4164, 301597, 46);
		}

		public static string CachedString4165()
		{
			// 88 long, so 301643 + 88 = 301731 is the start passed by 4166.
			return StringTable.Cache[4165] ?? coo(4165, 301643, 88);
		}

		public static string CachedString4166()
		{
			// 72 long from 301731, so 4167 starts at 301803.
			return StringTable.Cache[4166] ?? coo(4166, 301731, 72);
		}

		public static string CachedString4167()
		{
			return StringTable.Cache[4167] ?? coo(4167, 301803, 16);
		}

		public static string CachedString4168()
		{
			return StringTable.Cache[4168] ?? coo(4168, 301819, 12);
		}

		public static string CachedString4169()
		{
			return StringTable.Cache[4169] ?? coo(4169, 301831, 28);
		}

		public static string CachedString4170()
		{
			return StringTable.Cache[4170] ?? coo(4170, 301859, 24);
		}

		public static string CachedString4171()
		{
			return StringTable.Cache[4171] ?? coo(4171, 301883, 14);
		}

		public static string CachedString4172()
		{
			return StringTable.Cache[4172] ?? coo(4172, 301897, 31);
		}

		public static string CachedString4173()
		{
			return StringTable.Cache[4173] ?? coo(4173, 301928, 13);
		}

		public static string CachedString4174()
		{
			return StringTable.Cache[4174] ?? coo(4174, 301941, 38);
		}

		public static string CachedString4175()
		{
			return StringTable.Cache[4175] ?? coo(4175, 301979, 47);
		}

		public static string CachedString4176()
		{
			return StringTable.Cache[4176] ?? coo(4176, 302026, 26);
		}

		public static string CachedString4177()
		{
			return StringTable.Cache[4177] ?? coo(4177, 302052, 21);
		}

		public static string CachedString4178()
		{
			return StringTable.Cache[4178] ?? coo(4178, 302073, 41);
		}

		public static string CachedString4179()
		{
			return StringTable.Cache[4179] ?? coo(4179, 302114, 26);
		}

		public static string CachedString4180()
		{
			return StringTable.Cache[4180] ?? coo(4180, 302140, 8);
		}

		public static string CachedString4181()
		{
			return StringTable.Cache[4181] ?? coo(4181, 302148, 10);
		}

		public static string CachedString4182()
		{
			return StringTable.Cache[4182] ?? coo(4182, 302158, 16);
		}

		public static string CachedString4183()
		{
			return StringTable.Cache[4183] ?? coo(4183, 302174, 15);
		}

		public static string CachedString4184()
		{
			return StringTable.Cache[4184] ?? coo(4184, 302189, 17);
		}

		public static string CachedString4185()
		{
			// Two long at 302206, so 4186 starts at 302208.
			return StringTable.Cache[4185] ?? coo(4185, 302206, 2);
		}

		public static string CachedString4186()
		{
			return StringTable.Cache[4186] ?? coo(4186, 302208, 12);
		}

		public static string CachedString4187()
		{
			return StringTable.Cache[4187] ?? coo(4187, 302220, 16);
		}

		public static string CachedString4188()
		{
			return StringTable.Cache[4188] ?? coo(4188, 302236, 24);
		}

		public static string CachedString4189()
		{
			return StringTable.Cache[4189] ?? coo(4189, 302260, 23);
		}

		public static string CachedString4190()
		{
			return StringTable.Cache[4190] ?? coo(4190, 302283, 14);
		}

		public static string CachedString4191()
		{
			return StringTable.Cache[4191] ?? coo(4191, 302297, 22);
		}

		public static string CachedString4192()
		{
			// The shortest range in this file, one unit at 302319, so 4193 starts at 302320.
			return StringTable.Cache[4192] ?? coo(4192, 302319, 1);
		}

		public static string CachedString4193()
		{
			return StringTable.Cache[4193] ?? coo(4193, 302320, 22);
		}

		public static string CachedString4194()
		{
			return StringTable.Cache[4194] ?? coo(4194, 302342, 39);
		}

		public static string CachedString4195()
		{
			return StringTable.Cache[4195] ?? coo(4195, 302381, 6);
		}

		public static string CachedString4196()
		{
			// 63 long, so 302387 + 63 = 302450 is where 4197 begins.
			return StringTable.Cache[4196] ?? coo(4196, 302387, 63);
		}

		public static string CachedString4197()
		{
			return StringTable.Cache[4197] ?? coo(4197, 302450, 5);
		}

		public static string CachedString4198()
		{
			return StringTable.Cache[4198] ?? coo(4198, 302455, 65);
		}

		public static string CachedString4199()
		{
			return StringTable.Cache[4199] ?? coo(4199, 302520, 34);
		}

		public static string CachedString4200()
		{
			// 58 long from 302554, so 4201 starts at 302612, and 4270 uses the same length.
			return StringTable.Cache[4200] ?? coo(4200, 302554, 58);
		}

		public static string CachedString4201()
		{
			return StringTable.Cache[4201] ?? coo(4201, 302612, 4);
		}

		public static string CachedString4202()
		{
			return StringTable.Cache[4202] ?? coo(4202, 302616, 7);
		}

		public static string CachedString4203()
		{
			return StringTable.Cache[4203] ?? coo(4203, 302623, 10);
		}

		/// <summary>
		/// 4204 and 4205 both span 12, one from 302633 to 302645 and the other from 302645 to
		/// 302657.
		/// </summary>
		public static string CachedString4204()
		{
			return StringTable.Cache[4204] ?? coo(4204, 302633, 12);
		}

		public static string CachedString4205()
		{
			return StringTable.Cache[4205] ?? coo(4205, 302645, 12);
		}

		public static string CachedString4206()
		{
			return StringTable.Cache[4206] ?? coo(4206, 302657, 10);
		}

		public static string CachedString4207()
		{
			return StringTable.Cache[4207] ?? coo(4207, 302667, 12);
		}

		public static string CachedString4208()
		{
			return StringTable.Cache[4208] ?? coo(4208, 302679, 13);
		}

		public static string CachedString4209()
		{
			return StringTable.Cache[4209] ?? coo(4209, 302692, 14);
		}

		public static string CachedString4210()
		{
			return StringTable.Cache[4210] ?? coo(4210, 302706, 10);
		}

		public static string CachedString4211()
		{
			return StringTable.Cache[4211] ?? coo(4211, 302716, 19);
		}

		public static string CachedString4212()
		{
			// 55 long, so 302735 + 55 = 302790 is the start for 4213.
			return StringTable.Cache[4212] ?? coo(4212, 302735, 55);
		}

		public static string CachedString4213()
		{
			return StringTable.Cache[4213] ?? coo(4213, 302790, 4);
		}

		public static string CachedString4214()
		{
			return StringTable.Cache[4214] ?? coo(4214, 302794, 37);
		}

		public static string CachedString4215()
		{
			return StringTable.Cache[4215] ?? coo(4215, 302831, 10);
		}

		public static string CachedString4216()
		{
			return StringTable.Cache[4216] ?? coo(4216, 302841, 7);
		}

		public static string CachedString4217()
		{
			return StringTable.Cache[4217] ?? coo(4217, 302848, 13);
		}

		public static string CachedString4218()
		{
			return StringTable.Cache[4218] ?? coo(4218, 302861, 10);
		}

		/// <summary>
		/// 4219, 4220 and 4221 each span 11, stepping the start through 302871, 302882 and 302893,
		/// then on to 302904 for 4222.
		/// </summary>
		public static string CachedString4219()
		{
			return StringTable.Cache[4219] ?? coo(4219, 302871, 11);
		}

		public static string CachedString4220()
		{
			return StringTable.Cache[4220] ?? coo(4220, 302882, 11);
		}

		public static string CachedString4221()
		{
			return StringTable.Cache[4221] ?? coo(4221, 302893, 11);
		}

		public static string CachedString4222()
		{
			return StringTable.Cache[4222] ?? coo(4222, 302904, 9);
		}

		public static string CachedString4223()
		{
			return StringTable.Cache[4223] ?? coo(4223, 302913, 10);
		}

		public static string CachedString4224()
		{
			return StringTable.Cache[4224] ?? coo(4224, 302923, 11);
		}

		public static string CachedString4225()
		{
			return StringTable.Cache[4225] ?? coo(4225, 302934, 12);
		}

		public static string CachedString4226()
		{
			return StringTable.Cache[4226] ?? coo(4226, 302946, 11);
		}

		public static string CachedString4227()
		{
			return StringTable.Cache[4227] ?? coo(4227, 302957, 10);
		}

		public static string CachedString4228()
		{
			// 13 long from 302967, so 4229 starts at 302980.
			return StringTable.Cache[4228] ?? coo(4228, 302967, 13);
		}

		public static string CachedString4229()
		{
			return StringTable.Cache[4229] ?? coo(4229, 302980, 10);
		}

		public static string CachedString4230()
		{
			return StringTable.Cache[4230] ?? coo(4230, 302990, 14);
		}

		public static string CachedString4231()
		{
			return StringTable.Cache[4231] ?? coo(4231, 303004, 17);
		}

		public static string CachedString4232()
		{
			return StringTable.Cache[4232] ?? coo(4232, 303021, 11);
		}

		public static string CachedString4233()
		{
			return StringTable.Cache[4233] ?? coo(4233, 303032, 38);
		}

		public static string CachedString4234()
		{
			return StringTable.Cache[4234] ?? coo(4234, 303070, 5);
		}

		public static string CachedString4235()
		{
			return StringTable.Cache[4235] ?? coo(4235, 303075, 35);
		}

		public static string CachedString4236()
		{
			return StringTable.Cache[4236] ?? coo(4236, 303110, 38);
		}

		public static string CachedString4237()
		{
			// 126 long from 303148, so 4238 starts at 303274.
			return StringTable.Cache[4237] ?? coo(4237, 303148, 126);
		}

		public static string CachedString4238()
		{
			return StringTable.Cache[4238] ?? coo(4238, 303274, 28);
		}

		public static string CachedString4239()
		{
			return StringTable.Cache[4239] ?? coo(4239, 303302, 17);
		}

		public static string CachedString4240()
		{
			return StringTable.Cache[4240] ?? coo(4240, 303319, 51);
		}

		/// <summary>
		/// 4241 and 4242 span 47 each, and 4243 and 4244 span 48 each, carrying the start from
		/// 303370 through 303417, 303464 and 303512 to 303560.
		/// </summary>
		public static string CachedString4241()
		{
			return StringTable.Cache[4241] ?? coo(4241, 303370, 47);
		}

		public static string CachedString4242()
		{
			return StringTable.Cache[4242] ?? coo(4242, 303417, 47);
		}

		public static string CachedString4243()
		{
			return StringTable.Cache[4243] ?? coo(4243, 303464, 48);
		}

		public static string CachedString4244()
		{
			return StringTable.Cache[4244] ?? coo(4244, 303512, 48);
		}

		/// <summary>
		/// 4245 and 4246 each span 8, the first from 303560 to 303568 and the second from 303568 to
		/// 303576.
		/// </summary>
		public static string CachedString4245()
		{
			return StringTable.Cache[4245] ?? coo(4245, 303560, 8);
		}

		public static string CachedString4246()
		{
			return StringTable.Cache[4246] ?? coo(4246, 303568, 8);
		}

		public static string CachedString4247()
		{
			return StringTable.Cache[4247] ?? coo(4247, 303576, 4);
		}

		public static string CachedString4248()
		{
			// 73 long, so 303580 + 73 = 303653 is where 4249 begins.
			return StringTable.Cache[4248] ?? coo(4248, 303580, 73);
		}

		public static string CachedString4249()
		{
			return StringTable.Cache[4249] ?? coo(4249, 303653, 13);
		}

		public static string CachedString4250()
		{
			return StringTable.Cache[4250] ?? coo(4250, 303666, 17);
		}

		public static string CachedString4251()
		{
			return StringTable.Cache[4251] ?? coo(4251, 303683, 36);
		}

		public static string CachedString4252()
		{
			// 80 long from 303719, so 4253 starts at 303799.
			return StringTable.Cache[4252] ?? coo(4252, 303719, 80);
		}

		public static string CachedString4253()
		{
			// Three long, from 303799 to 303802.
			return StringTable.Cache[4253] ?? coo(4253, 303799, 3);
		}

		public static string CachedString4254()
		{
			return StringTable.Cache[4254] ?? coo(4254, 303802, 50);
		}

		public static string CachedString4255()
		{
			// 63 long, so 303852 + 63 = 303915 is the start for 4256.
			return StringTable.Cache[4255] ?? coo(4255, 303852, 63);
		}

		public static string CachedString4256()
		{
			return StringTable.Cache[4256] ?? coo(4256, 303915, 23);
		}

		/// <summary>
		/// 4257 and 4258 both span 27, so 4259 starts at 303938 + 27 + 27 = 303992.
		/// </summary>
		public static string CachedString4257()
		{
			return StringTable.Cache[4257] ?? coo(4257, 303938, 27);
		}

		public static string CachedString4258()
		{
			return StringTable.Cache[4258] ?? coo(4258, 303965, 27);
		}

		public static string CachedString4259()
		{
			return StringTable.Cache[4259] ?? coo(4259, 303992, 43);
		}

		public static string CachedString4260()
		{
			return StringTable.Cache[4260] ?? coo(4260, 304035, 38);
		}

		public static string CachedString4261()
		{
			return StringTable.Cache[4261] ?? coo(4261, 304073, 33);
		}

		public static string CachedString4262()
		{
			return StringTable.Cache[4262] ?? coo(4262, 304106, 37);
		}

		public static string CachedString4263()
		{
			return StringTable.Cache[4263] ?? coo(4263, 304143, 39);
		}

		public static string CachedString4264()
		{
			// 91 long from 304182, so 4265 starts at 304273.
			return StringTable.Cache[4264] ?? coo(4264, 304182, 91);
		}

		public static string CachedString4265()
		{
			return StringTable.Cache[4265] ?? coo(4265, 304273, 70);
		}

		public static string CachedString4266()
		{
			return StringTable.Cache[4266] ?? coo(4266, 304343, 11);
		}

		public static string CachedString4267()
		{
			return StringTable.Cache[4267] ?? coo(4267, 304354, 7);
		}

		public static string CachedString4268()
		{
			return StringTable.Cache[4268] ?? coo(4268, 304361, 11);
		}

		public static string CachedString4269()
		{
			// 66 long, so 304372 + 66 = 304438 is the start for 4270.
			return StringTable.Cache[4269] ?? coo(4269, 304372, 66);
		}

		/// <summary>
		/// Last accessor: 304438 + 58 = 304496 ends the whole range used here, so a new entry after
		/// 4270 that keeps the ranges unbroken would start at 304496.
		/// </summary>
		public static string CachedString4270()
		{
			// As with every accessor above, a non-null Cache entry is returned without calling
			// coo, so once this slot holds a string, later calls skip coo.
			return StringTable.Cache[4270] ?? coo(4270, 304438, 58);
		}
	}
}
