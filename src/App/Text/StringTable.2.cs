/*
 * Gives each string slot from 2963 through 3323 its own static accessor on the partial StringTable
 * class, one accessor per slot and 361 in all. Each accessor returns the slot's entry in Cache
 * when that entry is non-null; otherwise it returns what LoadString gives for three numbers. The
 * first number is the slot index, which matches both the Cache index the accessor reads and the
 * method's suffix. From one accessor to the next, the second number always equals the previous
 * call's second plus third number. That chain starts at 261862 for slot 2963 and ends at 274114 +
 * 17 = 274126 after slot 3323, so the third numbers sum to 12264. None of the accessors calls
 * another, and all of them share Cache and LoadString.
 */
namespace App.Text
{
    internal partial class StringTable
    {
        /// <summary>
        /// When Cache[2963] holds a non-null value, that value is returned as is and LoadString is
        /// never evaluated, because C# runs the right side of ?? only when the left side is null.
        /// While the slot stays null, each call goes to LoadString.
        /// </summary>
        public static string CachedString2963()
        {
            // 261862 + 134 = 261996, which is the second argument of the next accessor. Changing
            // either number here breaks the chain unless every later second argument is shifted by
            // the same amount.
            return Cache[2963] ?? LoadString(2963, 261862, 134);
        }

        /// <summary>
        /// 261996 + 216 = 262212 gives the second argument for slot 2965; the 216 is one of the
        /// larger third arguments near the start of this run.
        /// </summary>
        public static string CachedString2964()
        {
            // The Cache index and LoadString's first argument must name the same slot, 2964 here,
            // matching the method suffix. A mismatch would read one slot and load another.
            return Cache[2964] ?? LoadString(2964, 261996, 216);
        }

        /// <summary>
        /// Slot 2965 sits at 262212 and passes 204, so the chain reaches 262416 for slot 2966.
        /// </summary>
        public static string CachedString2965()
        {
            return Cache[2965] ?? LoadString(2965, 262212, 204);
        }

        /// <summary>
        /// 262416 + 207 = 262623 for slot 2967, and 262623 + 205 = 262828 for slot 2968.
        /// </summary>
        public static string CachedString2966()
        {
            return Cache[2966] ?? LoadString(2966, 262416, 207);
        }

        public static string CachedString2967()
        {
            return Cache[2967] ?? LoadString(2967, 262623, 205);
        }

        /// <summary>
        /// The third argument drops to 47 here: 262828 + 47 = 262875, the second argument of slot
        /// 2969, whose 42 leads to 262917.
        /// </summary>
        public static string CachedString2968()
        {
            return Cache[2968] ?? LoadString(2968, 262828, 47);
        }

        public static string CachedString2969()
        {
            return Cache[2969] ?? LoadString(2969, 262875, 42);
        }

        /// <summary>
        /// Slots 2970 and 2971 share a third argument of 68, so their second arguments step by 68:
        /// 262917, then 262985, then 263053 for slot 2972.
        /// </summary>
        public static string CachedString2970()
        {
            return Cache[2970] ?? LoadString(2970, 262917, 68);
        }

        public static string CachedString2971()
        {
            return Cache[2971] ?? LoadString(2971, 262985, 68);
        }

        /// <summary>
        /// 263053 + 91 = 263144 for slot 2973, whose 89 brings the chain to 263233.
        /// </summary>
        public static string CachedString2972()
        {
            return Cache[2972] ?? LoadString(2972, 263053, 91);
        }

        public static string CachedString2973()
        {
            return Cache[2973] ?? LoadString(2973, 263144, 89);
        }

        /// <summary>
        /// Slots 2974 through 2978 have shrinking third arguments 23, 19, 13, 9 and 5. Together
        /// they add 69, taking the chain from 263233 to 263302, the second argument of slot 2979.
        /// </summary>
        public static string CachedString2974()
        {
            return Cache[2974] ?? LoadString(2974, 263233, 23);
        }

        public static string CachedString2975()
        {
            return Cache[2975] ?? LoadString(2975, 263256, 19);
        }

        public static string CachedString2976()
        {
            return Cache[2976] ?? LoadString(2976, 263275, 13);
        }

        public static string CachedString2977()
        {
            return Cache[2977] ?? LoadString(2977, 263288, 9);
        }

        public static string CachedString2978()
        {
            return Cache[2978] ?? LoadString(2978, 263297, 5);
        }

        /// <summary>
        /// Slots 2979 through 2982 pass 119, 118, 125 and 120, a total of 482 that moves the chain
        /// from 263302 to 263784.
        /// </summary>
        public static string CachedString2979()
        {
            return Cache[2979] ?? LoadString(2979, 263302, 119);
        }

        public static string CachedString2980()
        {
            return Cache[2980] ?? LoadString(2980, 263421, 118);
        }

        public static string CachedString2981()
        {
            return Cache[2981] ?? LoadString(2981, 263539, 125);
        }

        public static string CachedString2982()
        {
            return Cache[2982] ?? LoadString(2982, 263664, 120);
        }

        /// <summary>
        /// Slot 2983's 217 is the largest third argument before slot 3186: 263784 + 217 = 264001.
        /// </summary>
        public static string CachedString2983()
        {
            return Cache[2983] ?? LoadString(2983, 263784, 217);
        }

        /// <summary>
        /// 264001 + 192 = 264193, the second argument of slot 2985.
        /// </summary>
        public static string CachedString2984()
        {
            return Cache[2984] ?? LoadString(2984, 264001, 192);
        }

        /// <summary>
        /// Slots 2985 and 2986 take 17 and 14, so 264193 + 31 = 264224 for slot 2987.
        /// </summary>
        public static string CachedString2985()
        {
            return Cache[2985] ?? LoadString(2985, 264193, 17);
        }

        public static string CachedString2986()
        {
            return Cache[2986] ?? LoadString(2986, 264210, 14);
        }

        /// <summary>
        /// 264224 + 155 = 264379, and slot 2988's 158 brings the next call to 264537.
        /// </summary>
        public static string CachedString2987()
        {
            return Cache[2987] ?? LoadString(2987, 264224, 155);
        }

        public static string CachedString2988()
        {
            return Cache[2988] ?? LoadString(2988, 264379, 158);
        }

        /// <summary>
        /// Slots 2989 through 2992 step by 102, 87, 83 and 77, giving 264537, 264639, 264726 and
        /// 264809, and then 264886 for slot 2993.
        /// </summary>
        public static string CachedString2989()
        {
            return Cache[2989] ?? LoadString(2989, 264537, 102);
        }

        public static string CachedString2990()
        {
            return Cache[2990] ?? LoadString(2990, 264639, 87);
        }

        public static string CachedString2991()
        {
            return Cache[2991] ?? LoadString(2991, 264726, 83);
        }

        public static string CachedString2992()
        {
            return Cache[2992] ?? LoadString(2992, 264809, 77);
        }

        /// <summary>
        /// 264886 + 125 = 265011, and slot 2994's 129 gives 265140 for slot 2995.
        /// </summary>
        public static string CachedString2993()
        {
            return Cache[2993] ?? LoadString(2993, 264886, 125);
        }

        public static string CachedString2994()
        {
            return Cache[2994] ?? LoadString(2994, 265011, 129);
        }

        /// <summary>
        /// 265140 + 156 = 265296, and 265296 + 137 = 265433, the second argument of slot 2997.
        /// </summary>
        public static string CachedString2995()
        {
            return Cache[2995] ?? LoadString(2995, 265140, 156);
        }

        public static string CachedString2996()
        {
            return Cache[2996] ?? LoadString(2996, 265296, 137);
        }

        /// <summary>
        /// Slots 2997 through 3000 take 101, 94, 109 and 103, which sum to 407 and carry the chain
        /// from 265433 to 265840.
        /// </summary>
        public static string CachedString2997()
        {
            return Cache[2997] ?? LoadString(2997, 265433, 101);
        }

        public static string CachedString2998()
        {
            return Cache[2998] ?? LoadString(2998, 265534, 94);
        }

        public static string CachedString2999()
        {
            return Cache[2999] ?? LoadString(2999, 265628, 109);
        }

        /// <summary>
        /// The method name, the Cache index and LoadString's first argument all carry 3000. The
        /// chain puts this slot at 265737 with a third argument of 103.
        /// </summary>
        public static string CachedString3000()
        {
            return Cache[3000] ?? LoadString(3000, 265737, 103);
        }

        /// <summary>
        /// 265840 + 67 = 265907, and slot 3002's 65 makes 265972.
        /// </summary>
        public static string CachedString3001()
        {
            return Cache[3001] ?? LoadString(3001, 265840, 67);
        }

        public static string CachedString3002()
        {
            return Cache[3002] ?? LoadString(3002, 265907, 65);
        }

        /// <summary>
        /// Slots 3003 and 3004 both pass 16, so their second arguments are 265972 and 265988, 16
        /// apart, and slot 3005 sits at 266004.
        /// </summary>
        public static string CachedString3003()
        {
            return Cache[3003] ?? LoadString(3003, 265972, 16);
        }

        public static string CachedString3004()
        {
            return Cache[3004] ?? LoadString(3004, 265988, 16);
        }

        /// <summary>
        /// 266004 + 20 = 266024, and slot 3006 adds 19 to give 266043.
        /// </summary>
        public static string CachedString3005()
        {
            return Cache[3005] ?? LoadString(3005, 266004, 20);
        }

        public static string CachedString3006()
        {
            return Cache[3006] ?? LoadString(3006, 266024, 19);
        }

        /// <summary>
        /// Slots 3007 and 3008 both pass 12: 266043, then 266055, then 266067 for slot 3009.
        /// </summary>
        public static string CachedString3007()
        {
            return Cache[3007] ?? LoadString(3007, 266043, 12);
        }

        public static string CachedString3008()
        {
            return Cache[3008] ?? LoadString(3008, 266055, 12);
        }

        /// <summary>
        /// Slots 3009 through 3013 take 18, 20, 14, 23 and 21, a total of 96, moving the chain from
        /// 266067 to 266163.
        /// </summary>
        public static string CachedString3009()
        {
            return Cache[3009] ?? LoadString(3009, 266067, 18);
        }

        public static string CachedString3010()
        {
            return Cache[3010] ?? LoadString(3010, 266085, 20);
        }

        public static string CachedString3011()
        {
            return Cache[3011] ?? LoadString(3011, 266105, 14);
        }

        public static string CachedString3012()
        {
            return Cache[3012] ?? LoadString(3012, 266119, 23);
        }

        public static string CachedString3013()
        {
            return Cache[3013] ?? LoadString(3013, 266142, 21);
        }

        /// <summary>
        /// 266163 + 107 = 266270, and slot 3015's 104 gives 266374.
        /// </summary>
        public static string CachedString3014()
        {
            return Cache[3014] ?? LoadString(3014, 266163, 107);
        }

        public static string CachedString3015()
        {
            return Cache[3015] ?? LoadString(3015, 266270, 104);
        }

        /// <summary>
        /// Slots 3016 and 3017 both pass 19: 266374, then 266393, then 266412 for slot 3018.
        /// </summary>
        public static string CachedString3016()
        {
            return Cache[3016] ?? LoadString(3016, 266374, 19);
        }

        public static string CachedString3017()
        {
            return Cache[3017] ?? LoadString(3017, 266393, 19);
        }

        /// <summary>
        /// Every slot from 3018 through 3045 has a third argument between 9 and 19. Their second
        /// arguments therefore climb in small steps, from 266412 to 266805.
        /// </summary>
        public static string CachedString3018()
        {
            return Cache[3018] ?? LoadString(3018, 266412, 10);
        }

        public static string CachedString3019()
        {
            return Cache[3019] ?? LoadString(3019, 266422, 13);
        }

        public static string CachedString3020()
        {
            return Cache[3020] ?? LoadString(3020, 266435, 16);
        }

        public static string CachedString3021()
        {
            return Cache[3021] ?? LoadString(3021, 266451, 12);
        }

        public static string CachedString3022()
        {
            return Cache[3022] ?? LoadString(3022, 266463, 14);
        }

        public static string CachedString3023()
        {
            return Cache[3023] ?? LoadString(3023, 266477, 17);
        }

        public static string CachedString3024()
        {
            return Cache[3024] ?? LoadString(3024, 266494, 15);
        }

        /// <summary>
        /// 266509 + 10 = 266519 for slot 3026, which adds 16 for 266535.
        /// </summary>
        public static string CachedString3025()
        {
            return Cache[3025] ?? LoadString(3025, 266509, 10);
        }

        public static string CachedString3026()
        {
            return Cache[3026] ?? LoadString(3026, 266519, 16);
        }

        public static string CachedString3027()
        {
            return Cache[3027] ?? LoadString(3027, 266535, 13);
        }

        public static string CachedString3028()
        {
            return Cache[3028] ?? LoadString(3028, 266548, 12);
        }

        public static string CachedString3029()
        {
            return Cache[3029] ?? LoadString(3029, 266560, 15);
        }

        /// <summary>
        /// Slots 3029 and 3030 share 15 and slots 3031 and 3032 share 16, giving 266560, 266575,
        /// 266590 and 266606, then 266622.
        /// </summary>
        public static string CachedString3030()
        {
            return Cache[3030] ?? LoadString(3030, 266575, 15);
        }

        public static string CachedString3031()
        {
            return Cache[3031] ?? LoadString(3031, 266590, 16);
        }

        public static string CachedString3032()
        {
            return Cache[3032] ?? LoadString(3032, 266606, 16);
        }

        public static string CachedString3033()
        {
            return Cache[3033] ?? LoadString(3033, 266622, 17);
        }

        /// <summary>
        /// 266639 + 19 = 266658; slot 3035's 17 gives 266675, and slot 3036's 19 gives 266694.
        /// </summary>
        public static string CachedString3034()
        {
            return Cache[3034] ?? LoadString(3034, 266639, 19);
        }

        public static string CachedString3035()
        {
            return Cache[3035] ?? LoadString(3035, 266658, 17);
        }

        public static string CachedString3036()
        {
            return Cache[3036] ?? LoadString(3036, 266675, 19);
        }

        public static string CachedString3037()
        {
            return Cache[3037] ?? LoadString(3037, 266694, 17);
        }

        public static string CachedString3038()
        {
            return Cache[3038] ?? LoadString(3038, 266711, 16);
        }

        /// <summary>
        /// Slots 3039 and 3040 both pass 9: 266727, then 266736, then 266745.
        /// </summary>
        public static string CachedString3039()
        {
            return Cache[3039] ?? LoadString(3039, 266727, 9);
        }

        public static string CachedString3040()
        {
            return Cache[3040] ?? LoadString(3040, 266736, 9);
        }

        public static string CachedString3041()
        {
            return Cache[3041] ?? LoadString(3041, 266745, 16);
        }

        public static string CachedString3042()
        {
            return Cache[3042] ?? LoadString(3042, 266761, 13);
        }

        public static string CachedString3043()
        {
            return Cache[3043] ?? LoadString(3043, 266774, 15);
        }

        public static string CachedString3044()
        {
            return Cache[3044] ?? LoadString(3044, 266789, 16);
        }

        public static string CachedString3045()
        {
            return Cache[3045] ?? LoadString(3045, 266805, 17);
        }

        /// <summary>
        /// Slot 3046's 30 is larger than its neighbours' third arguments: 266822 + 30 = 266852.
        /// </summary>
        public static string CachedString3046()
        {
            return Cache[3046] ?? LoadString(3046, 266822, 30);
        }

        public static string CachedString3047()
        {
            return Cache[3047] ?? LoadString(3047, 266852, 20);
        }

        /// <summary>
        /// 266872 + 46 = 266918, and slot 3049's 40 gives 266958.
        /// </summary>
        public static string CachedString3048()
        {
            return Cache[3048] ?? LoadString(3048, 266872, 46);
        }

        public static string CachedString3049()
        {
            return Cache[3049] ?? LoadString(3049, 266918, 40);
        }

        /// <summary>
        /// 266958 + 100 = 267058, and 267058 + 80 = 267138 for slot 3052.
        /// </summary>
        public static string CachedString3050()
        {
            return Cache[3050] ?? LoadString(3050, 266958, 100);
        }

        public static string CachedString3051()
        {
            return Cache[3051] ?? LoadString(3051, 267058, 80);
        }

        /// <summary>
        /// Slots 3052 through 3056 take 19, 25, 23, 24 and 19, a total of 110, from 267138 to
        /// 267248.
        /// </summary>
        public static string CachedString3052()
        {
            return Cache[3052] ?? LoadString(3052, 267138, 19);
        }

        public static string CachedString3053()
        {
            return Cache[3053] ?? LoadString(3053, 267157, 25);
        }

        public static string CachedString3054()
        {
            return Cache[3054] ?? LoadString(3054, 267182, 23);
        }

        public static string CachedString3055()
        {
            return Cache[3055] ?? LoadString(3055, 267205, 24);
        }

        public static string CachedString3056()
        {
            return Cache[3056] ?? LoadString(3056, 267229, 19);
        }

        /// <summary>
        /// 267248 + 82 = 267330, and slot 3058's 84 gives 267414.
        /// </summary>
        public static string CachedString3057()
        {
            return Cache[3057] ?? LoadString(3057, 267248, 82);
        }

        public static string CachedString3058()
        {
            return Cache[3058] ?? LoadString(3058, 267330, 84);
        }

        /// <summary>
        /// Slots 3059 through 3064 take 24, 19, 24, 23, 20 and 17. That totals 127, moving the
        /// chain from 267414 to 267541.
        /// </summary>
        public static string CachedString3059()
        {
            return Cache[3059] ?? LoadString(3059, 267414, 24);
        }

        public static string CachedString3060()
        {
            return Cache[3060] ?? LoadString(3060, 267438, 19);
        }

        public static string CachedString3061()
        {
            return Cache[3061] ?? LoadString(3061, 267457, 24);
        }

        public static string CachedString3062()
        {
            return Cache[3062] ?? LoadString(3062, 267481, 23);
        }

        public static string CachedString3063()
        {
            return Cache[3063] ?? LoadString(3063, 267504, 20);
        }

        public static string CachedString3064()
        {
            return Cache[3064] ?? LoadString(3064, 267524, 17);
        }

        /// <summary>
        /// 267541 + 77 = 267618, and slot 3066's 78 gives 267696.
        /// </summary>
        public static string CachedString3065()
        {
            return Cache[3065] ?? LoadString(3065, 267541, 77);
        }

        public static string CachedString3066()
        {
            return Cache[3066] ?? LoadString(3066, 267618, 78);
        }

        /// <summary>
        /// The 20 slots from 3067 through 3086 have third arguments between 9 and 26. Their sum of
        /// 312 carries the chain from 267696 to 268008.
        /// </summary>
        public static string CachedString3067()
        {
            return Cache[3067] ?? LoadString(3067, 267696, 14);
        }

        public static string CachedString3068()
        {
            return Cache[3068] ?? LoadString(3068, 267710, 15);
        }

        public static string CachedString3069()
        {
            return Cache[3069] ?? LoadString(3069, 267725, 9);
        }

        public static string CachedString3070()
        {
            return Cache[3070] ?? LoadString(3070, 267734, 10);
        }

        public static string CachedString3071()
        {
            return Cache[3071] ?? LoadString(3071, 267744, 15);
        }

        public static string CachedString3072()
        {
            return Cache[3072] ?? LoadString(3072, 267759, 12);
        }

        public static string CachedString3073()
        {
            return Cache[3073] ?? LoadString(3073, 267771, 20);
        }

        public static string CachedString3074()
        {
            return Cache[3074] ?? LoadString(3074, 267791, 19);
        }

        /// <summary>
        /// Slot 3075's 26 is the largest in that stretch: 267810 + 26 = 267836.
        /// </summary>
        public static string CachedString3075()
        {
            return Cache[3075] ?? LoadString(3075, 267810, 26);
        }

        public static string CachedString3076()
        {
            return Cache[3076] ?? LoadString(3076, 267836, 24);
        }

        public static string CachedString3077()
        {
            return Cache[3077] ?? LoadString(3077, 267860, 14);
        }

        public static string CachedString3078()
        {
            return Cache[3078] ?? LoadString(3078, 267874, 12);
        }

        public static string CachedString3079()
        {
            return Cache[3079] ?? LoadString(3079, 267886, 19);
        }

        public static string CachedString3080()
        {
            return Cache[3080] ?? LoadString(3080, 267905, 17);
        }

        public static string CachedString3081()
        {
            return Cache[3081] ?? LoadString(3081, 267922, 11);
        }

        public static string CachedString3082()
        {
            return Cache[3082] ?? LoadString(3082, 267933, 19);
        }

        public static string CachedString3083()
        {
            return Cache[3083] ?? LoadString(3083, 267952, 18);
        }

        /// <summary>
        /// Slots 3084 and 3085 both pass 10: 267970, then 267980, then 267990.
        /// </summary>
        public static string CachedString3084()
        {
            return Cache[3084] ?? LoadString(3084, 267970, 10);
        }

        public static string CachedString3085()
        {
            return Cache[3085] ?? LoadString(3085, 267980, 10);
        }

        public static string CachedString3086()
        {
            return Cache[3086] ?? LoadString(3086, 267990, 18);
        }

        /// <summary>
        /// 268008 + 73 = 268081, and slot 3088's 74 gives 268155.
        /// </summary>
        public static string CachedString3087()
        {
            return Cache[3087] ?? LoadString(3087, 268008, 73);
        }

        public static string CachedString3088()
        {
            return Cache[3088] ?? LoadString(3088, 268081, 74);
        }

        /// <summary>
        /// Slot 3089 takes 172 and slot 3090 takes 182: 268155 + 172 = 268327, and 268327 + 182 =
        /// 268509.
        /// </summary>
        public static string CachedString3089()
        {
            return Cache[3089] ?? LoadString(3089, 268155, 172);
        }

        public static string CachedString3090()
        {
            return Cache[3090] ?? LoadString(3090, 268327, 182);
        }

        /// <summary>
        /// The 24 slots from 3091 through 3114 each pass between 14 and 22. Together they add 455,
        /// from 268509 to 268964.
        /// </summary>
        public static string CachedString3091()
        {
            return Cache[3091] ?? LoadString(3091, 268509, 20);
        }

        public static string CachedString3092()
        {
            return Cache[3092] ?? LoadString(3092, 268529, 19);
        }

        public static string CachedString3093()
        {
            return Cache[3093] ?? LoadString(3093, 268548, 14);
        }

        public static string CachedString3094()
        {
            return Cache[3094] ?? LoadString(3094, 268562, 20);
        }

        public static string CachedString3095()
        {
            return Cache[3095] ?? LoadString(3095, 268582, 16);
        }

        public static string CachedString3096()
        {
            return Cache[3096] ?? LoadString(3096, 268598, 21);
        }

        public static string CachedString3097()
        {
            return Cache[3097] ?? LoadString(3097, 268619, 17);
        }

        public static string CachedString3098()
        {
            return Cache[3098] ?? LoadString(3098, 268636, 22);
        }

        public static string CachedString3099()
        {
            return Cache[3099] ?? LoadString(3099, 268658, 21);
        }

        /// <summary>
        /// Slots 3099 and 3100 both pass 21: 268658, then 268679, then 268700.
        /// </summary>
        public static string CachedString3100()
        {
            return Cache[3100] ?? LoadString(3100, 268679, 21);
        }

        public static string CachedString3101()
        {
            return Cache[3101] ?? LoadString(3101, 268700, 19);
        }

        public static string CachedString3102()
        {
            return Cache[3102] ?? LoadString(3102, 268719, 17);
        }

        public static string CachedString3103()
        {
            return Cache[3103] ?? LoadString(3103, 268736, 21);
        }

        public static string CachedString3104()
        {
            return Cache[3104] ?? LoadString(3104, 268757, 19);
        }

        /// <summary>
        /// Slots 3105 and 3106 share 20, giving 268776, 268796 and 268816; slots 3109 and 3110
        /// share it too, giving 268856, 268876 and 268896.
        /// </summary>
        public static string CachedString3105()
        {
            return Cache[3105] ?? LoadString(3105, 268776, 20);
        }

        public static string CachedString3106()
        {
            return Cache[3106] ?? LoadString(3106, 268796, 20);
        }

        public static string CachedString3107()
        {
            return Cache[3107] ?? LoadString(3107, 268816, 21);
        }

        public static string CachedString3108()
        {
            return Cache[3108] ?? LoadString(3108, 268837, 19);
        }

        public static string CachedString3109()
        {
            return Cache[3109] ?? LoadString(3109, 268856, 20);
        }

        public static string CachedString3110()
        {
            return Cache[3110] ?? LoadString(3110, 268876, 20);
        }

        public static string CachedString3111()
        {
            return Cache[3111] ?? LoadString(3111, 268896, 19);
        }

        public static string CachedString3112()
        {
            return Cache[3112] ?? LoadString(3112, 268915, 17);
        }

        public static string CachedString3113()
        {
            return Cache[3113] ?? LoadString(3113, 268932, 17);
        }

        public static string CachedString3114()
        {
            return Cache[3114] ?? LoadString(3114, 268949, 15);
        }

        /// <summary>
        /// Slots 3115 and 3116 both pass 25: 268964, then 268989, then 269014.
        /// </summary>
        public static string CachedString3115()
        {
            return Cache[3115] ?? LoadString(3115, 268964, 25);
        }

        public static string CachedString3116()
        {
            return Cache[3116] ?? LoadString(3116, 268989, 25);
        }

        /// <summary>
        /// 269014 + 57 = 269071, and slot 3118's 45 gives 269116.
        /// </summary>
        public static string CachedString3117()
        {
            return Cache[3117] ?? LoadString(3117, 269014, 57);
        }

        public static string CachedString3118()
        {
            return Cache[3118] ?? LoadString(3118, 269071, 45);
        }

        public static string CachedString3119()
        {
            return Cache[3119] ?? LoadString(3119, 269116, 19);
        }

        public static string CachedString3120()
        {
            return Cache[3120] ?? LoadString(3120, 269135, 18);
        }

        /// <summary>
        /// The 18 slots from 3121 through 3138 each pass between 9 and 15, moving the chain from
        /// 269153 to 269351.
        /// </summary>
        public static string CachedString3121()
        {
            return Cache[3121] ?? LoadString(3121, 269153, 9);
        }

        public static string CachedString3122()
        {
            return Cache[3122] ?? LoadString(3122, 269162, 11);
        }

        public static string CachedString3123()
        {
            return Cache[3123] ?? LoadString(3123, 269173, 15);
        }

        public static string CachedString3124()
        {
            return Cache[3124] ?? LoadString(3124, 269188, 12);
        }

        public static string CachedString3125()
        {
            return Cache[3125] ?? LoadString(3125, 269200, 12);
        }

        /// <summary>
        /// Slots 3126 and 3127 share 9. Later, slots 3133 through 3136 pass 9 four times in a row:
        /// 269295, 269304, 269313, 269322, then 269331.
        /// </summary>
        public static string CachedString3126()
        {
            return Cache[3126] ?? LoadString(3126, 269212, 9);
        }

        public static string CachedString3127()
        {
            return Cache[3127] ?? LoadString(3127, 269221, 9);
        }

        public static string CachedString3128()
        {
            return Cache[3128] ?? LoadString(3128, 269230, 11);
        }

        public static string CachedString3129()
        {
            return Cache[3129] ?? LoadString(3129, 269241, 15);
        }

        public static string CachedString3130()
        {
            return Cache[3130] ?? LoadString(3130, 269256, 15);
        }

        public static string CachedString3131()
        {
            return Cache[3131] ?? LoadString(3131, 269271, 12);
        }

        public static string CachedString3132()
        {
            return Cache[3132] ?? LoadString(3132, 269283, 12);
        }

        public static string CachedString3133()
        {
            return Cache[3133] ?? LoadString(3133, 269295, 9);
        }

        public static string CachedString3134()
        {
            return Cache[3134] ?? LoadString(3134, 269304, 9);
        }

        public static string CachedString3135()
        {
            return Cache[3135] ?? LoadString(3135, 269313, 9);
        }

        public static string CachedString3136()
        {
            return Cache[3136] ?? LoadString(3136, 269322, 9);
        }

        /// <summary>
        /// Slots 3137 and 3138 share 10: 269331, then 269341, then 269351.
        /// </summary>
        public static string CachedString3137()
        {
            return Cache[3137] ?? LoadString(3137, 269331, 10);
        }

        public static string CachedString3138()
        {
            return Cache[3138] ?? LoadString(3138, 269341, 10);
        }

        /// <summary>
        /// 269351 + 45 = 269396, and slot 3140's 31 gives 269427.
        /// </summary>
        public static string CachedString3139()
        {
            return Cache[3139] ?? LoadString(3139, 269351, 45);
        }

        public static string CachedString3140()
        {
            return Cache[3140] ?? LoadString(3140, 269396, 31);
        }

        /// <summary>
        /// Slots 3141 and 3142 pass 8, giving 269427, 269435 and 269443. Slots 3143 through 3148
        /// then pass 9 six times, reaching 269497.
        /// </summary>
        public static string CachedString3141()
        {
            return Cache[3141] ?? LoadString(3141, 269427, 8);
        }

        public static string CachedString3142()
        {
            return Cache[3142] ?? LoadString(3142, 269435, 8);
        }

        public static string CachedString3143()
        {
            return Cache[3143] ?? LoadString(3143, 269443, 9);
        }

        public static string CachedString3144()
        {
            return Cache[3144] ?? LoadString(3144, 269452, 9);
        }

        public static string CachedString3145()
        {
            return Cache[3145] ?? LoadString(3145, 269461, 9);
        }

        public static string CachedString3146()
        {
            return Cache[3146] ?? LoadString(3146, 269470, 9);
        }

        public static string CachedString3147()
        {
            return Cache[3147] ?? LoadString(3147, 269479, 9);
        }

        public static string CachedString3148()
        {
            return Cache[3148] ?? LoadString(3148, 269488, 9);
        }

        /// <summary>
        /// Slots 3149 through 3152 each pass 11: 269497, 269508, 269519 and 269530, then 269541 for
        /// slot 3153.
        /// </summary>
        public static string CachedString3149()
        {
            return Cache[3149] ?? LoadString(3149, 269497, 11);
        }

        public static string CachedString3150()
        {
            return Cache[3150] ?? LoadString(3150, 269508, 11);
        }

        public static string CachedString3151()
        {
            return Cache[3151] ?? LoadString(3151, 269519, 11);
        }

        public static string CachedString3152()
        {
            return Cache[3152] ?? LoadString(3152, 269530, 11);
        }

        /// <summary>
        /// 269541 + 62 = 269603, and slot 3154's 58 gives 269661.
        /// </summary>
        public static string CachedString3153()
        {
            return Cache[3153] ?? LoadString(3153, 269541, 62);
        }

        public static string CachedString3154()
        {
            return Cache[3154] ?? LoadString(3154, 269603, 58);
        }

        /// <summary>
        /// 269661 + 17 = 269678, and 269678 + 18 = 269696.
        /// </summary>
        public static string CachedString3155()
        {
            return Cache[3155] ?? LoadString(3155, 269661, 17);
        }

        public static string CachedString3156()
        {
            return Cache[3156] ?? LoadString(3156, 269678, 18);
        }

        /// <summary>
        /// Slot 3157 repeats slot 3153's 62: 269696 + 62 = 269758, and slot 3158's 60 gives 269818.
        /// </summary>
        public static string CachedString3157()
        {
            return Cache[3157] ?? LoadString(3157, 269696, 62);
        }

        public static string CachedString3158()
        {
            return Cache[3158] ?? LoadString(3158, 269758, 60);
        }

        /// <summary>
        /// 269818 + 16 = 269834, and 269834 + 15 = 269849.
        /// </summary>
        public static string CachedString3159()
        {
            return Cache[3159] ?? LoadString(3159, 269818, 16);
        }

        public static string CachedString3160()
        {
            return Cache[3160] ?? LoadString(3160, 269834, 15);
        }

        /// <summary>
        /// 269849 + 74 = 269923, and 269923 + 63 = 269986.
        /// </summary>
        public static string CachedString3161()
        {
            return Cache[3161] ?? LoadString(3161, 269849, 74);
        }

        public static string CachedString3162()
        {
            return Cache[3162] ?? LoadString(3162, 269923, 63);
        }

        /// <summary>
        /// 269986 + 88 = 270074, and slot 3164's 80 gives 270154.
        /// </summary>
        public static string CachedString3163()
        {
            return Cache[3163] ?? LoadString(3163, 269986, 88);
        }

        public static string CachedString3164()
        {
            return Cache[3164] ?? LoadString(3164, 270074, 80);
        }

        /// <summary>
        /// Slots 3165 and 3166 have short third arguments: 270154 + 5 = 270159, and 270159 + 7 =
        /// 270166.
        /// </summary>
        public static string CachedString3165()
        {
            return Cache[3165] ?? LoadString(3165, 270154, 5);
        }

        public static string CachedString3166()
        {
            return Cache[3166] ?? LoadString(3166, 270159, 7);
        }

        /// <summary>
        /// Slots 3167 through 3172 take 22, 19, 16, 16, 17 and 14, a total of 104, from 270166 to
        /// 270270.
        /// </summary>
        public static string CachedString3167()
        {
            return Cache[3167] ?? LoadString(3167, 270166, 22);
        }

        public static string CachedString3168()
        {
            return Cache[3168] ?? LoadString(3168, 270188, 19);
        }

        public static string CachedString3169()
        {
            return Cache[3169] ?? LoadString(3169, 270207, 16);
        }

        public static string CachedString3170()
        {
            return Cache[3170] ?? LoadString(3170, 270223, 16);
        }

        public static string CachedString3171()
        {
            return Cache[3171] ?? LoadString(3171, 270239, 17);
        }

        public static string CachedString3172()
        {
            return Cache[3172] ?? LoadString(3172, 270256, 14);
        }

        /// <summary>
        /// 270270 + 29 = 270299, and slot 3174's 30 gives 270329.
        /// </summary>
        public static string CachedString3173()
        {
            return Cache[3173] ?? LoadString(3173, 270270, 29);
        }

        public static string CachedString3174()
        {
            return Cache[3174] ?? LoadString(3174, 270299, 30);
        }

        /// <summary>
        /// Slots 3175 through 3180 take 12, 13, 9, 5, 15 and 13, which sum to 67 and move the chain
        /// from 270329 to 270396.
        /// </summary>
        public static string CachedString3175()
        {
            return Cache[3175] ?? LoadString(3175, 270329, 12);
        }

        public static string CachedString3176()
        {
            return Cache[3176] ?? LoadString(3176, 270341, 13);
        }

        public static string CachedString3177()
        {
            return Cache[3177] ?? LoadString(3177, 270354, 9);
        }

        public static string CachedString3178()
        {
            return Cache[3178] ?? LoadString(3178, 270363, 5);
        }

        public static string CachedString3179()
        {
            return Cache[3179] ?? LoadString(3179, 270368, 15);
        }

        public static string CachedString3180()
        {
            return Cache[3180] ?? LoadString(3180, 270383, 13);
        }

        /// <summary>
        /// 270396 + 21 = 270417, then + 22 = 270439, then + 25 = 270464, then + 34 = 270498 for
        /// slot 3185.
        /// </summary>
        public static string CachedString3181()
        {
            return Cache[3181] ?? LoadString(3181, 270396, 21);
        }

        public static string CachedString3182()
        {
            return Cache[3182] ?? LoadString(3182, 270417, 22);
        }

        public static string CachedString3183()
        {
            return Cache[3183] ?? LoadString(3183, 270439, 25);
        }

        public static string CachedString3184()
        {
            return Cache[3184] ?? LoadString(3184, 270464, 34);
        }

        /// <summary>
        /// 270498 + 72 = 270570, the second argument of the next slot.
        /// </summary>
        public static string CachedString3185()
        {
            return Cache[3185] ?? LoadString(3185, 270498, 72);
        }

        /// <summary>
        /// Slot 3186's 262 is the largest third argument in this part: 270570 + 262 = 270832.
        /// </summary>
        public static string CachedString3186()
        {
            return Cache[3186] ?? LoadString(3186, 270570, 262);
        }

        /// <summary>
        /// Slot 3187's 238 is the next largest: 270832 + 238 = 271070.
        /// </summary>
        public static string CachedString3187()
        {
            return Cache[3187] ?? LoadString(3187, 270832, 238);
        }

        /// <summary>
        /// Slots 3188 through 3191 take 157, 168, 152 and 125, a total of 602, from 271070 to
        /// 271672.
        /// </summary>
        public static string CachedString3188()
        {
            return Cache[3188] ?? LoadString(3188, 271070, 157);
        }

        public static string CachedString3189()
        {
            return Cache[3189] ?? LoadString(3189, 271227, 168);
        }

        public static string CachedString3190()
        {
            return Cache[3190] ?? LoadString(3190, 271395, 152);
        }

        public static string CachedString3191()
        {
            return Cache[3191] ?? LoadString(3191, 271547, 125);
        }

        /// <summary>
        /// 271672 + 92 = 271764, and 271764 + 96 = 271860.
        /// </summary>
        public static string CachedString3192()
        {
            return Cache[3192] ?? LoadString(3192, 271672, 92);
        }

        public static string CachedString3193()
        {
            return Cache[3193] ?? LoadString(3193, 271764, 96);
        }

        /// <summary>
        /// Slot 3194 drops to 12: 271860 + 12 = 271872, then slot 3195's 30 gives 271902.
        /// </summary>
        public static string CachedString3194()
        {
            return Cache[3194] ?? LoadString(3194, 271860, 12);
        }

        public static string CachedString3195()
        {
            return Cache[3195] ?? LoadString(3195, 271872, 30);
        }

        /// <summary>
        /// 271902 + 44 = 271946, then + 35 = 271981, then + 41 = 272022.
        /// </summary>
        public static string CachedString3196()
        {
            return Cache[3196] ?? LoadString(3196, 271902, 44);
        }

        public static string CachedString3197()
        {
            return Cache[3197] ?? LoadString(3197, 271946, 35);
        }

        public static string CachedString3198()
        {
            return Cache[3198] ?? LoadString(3198, 271981, 41);
        }

        /// <summary>
        /// 272022 + 15 = 272037, and + 21 = 272058.
        /// </summary>
        public static string CachedString3199()
        {
            return Cache[3199] ?? LoadString(3199, 272022, 15);
        }

        public static string CachedString3200()
        {
            return Cache[3200] ?? LoadString(3200, 272037, 21);
        }

        /// <summary>
        /// 272058 + 83 = 272141, and 272141 + 70 = 272211.
        /// </summary>
        public static string CachedString3201()
        {
            return Cache[3201] ?? LoadString(3201, 272058, 83);
        }

        public static string CachedString3202()
        {
            return Cache[3202] ?? LoadString(3202, 272141, 70);
        }

        /// <summary>
        /// Slots 3203 and 3204 both pass 17: 272211, then 272228, then 272245.
        /// </summary>
        public static string CachedString3203()
        {
            return Cache[3203] ?? LoadString(3203, 272211, 17);
        }

        public static string CachedString3204()
        {
            return Cache[3204] ?? LoadString(3204, 272228, 17);
        }

        /// <summary>
        /// 272245 + 77 = 272322, then + 60 = 272382, then + 39 = 272421.
        /// </summary>
        public static string CachedString3205()
        {
            return Cache[3205] ?? LoadString(3205, 272245, 77);
        }

        public static string CachedString3206()
        {
            return Cache[3206] ?? LoadString(3206, 272322, 60);
        }

        public static string CachedString3207()
        {
            return Cache[3207] ?? LoadString(3207, 272382, 39);
        }

        /// <summary>
        /// Slots 3208 through 3210 pass 12, 13 and 11, which add 36 and take the chain from 272421
        /// to 272457.
        /// </summary>
        public static string CachedString3208()
        {
            return Cache[3208] ?? LoadString(3208, 272421, 12);
        }

        public static string CachedString3209()
        {
            return Cache[3209] ?? LoadString(3209, 272433, 13);
        }

        public static string CachedString3210()
        {
            return Cache[3210] ?? LoadString(3210, 272446, 11);
        }

        /// <summary>
        /// 272457 + 25 = 272482, then + 39 = 272521, then + 35 = 272556.
        /// </summary>
        public static string CachedString3211()
        {
            return Cache[3211] ?? LoadString(3211, 272457, 25);
        }

        public static string CachedString3212()
        {
            return Cache[3212] ?? LoadString(3212, 272482, 39);
        }

        public static string CachedString3213()
        {
            return Cache[3213] ?? LoadString(3213, 272521, 35);
        }

        /// <summary>
        /// Slots 3214 through 3217 pass 6, 4, 4 and 2, a total of 16, from 272556 to 272572.
        /// </summary>
        public static string CachedString3214()
        {
            return Cache[3214] ?? LoadString(3214, 272556, 6);
        }

        public static string CachedString3215()
        {
            return Cache[3215] ?? LoadString(3215, 272562, 4);
        }

        public static string CachedString3216()
        {
            return Cache[3216] ?? LoadString(3216, 272566, 4);
        }

        /// <summary>
        /// Slot 3217's 2 is the smallest third argument in this part: 272570 + 2 = 272572.
        /// </summary>
        public static string CachedString3217()
        {
            return Cache[3217] ?? LoadString(3217, 272570, 2);
        }

        public static string CachedString3218()
        {
            return Cache[3218] ?? LoadString(3218, 272572, 10);
        }

        /// <summary>
        /// Slot 3219 passes 3, as do slots 3223, 3224, 3227, 3228, 3230, 3231, 3240 and 3243; these
        /// nine slots are the only ones here with a 3.
        /// </summary>
        public static string CachedString3219()
        {
            return Cache[3219] ?? LoadString(3219, 272582, 3);
        }

        public static string CachedString3220()
        {
            return Cache[3220] ?? LoadString(3220, 272585, 7);
        }

        public static string CachedString3221()
        {
            return Cache[3221] ?? LoadString(3221, 272592, 18);
        }

        public static string CachedString3222()
        {
            return Cache[3222] ?? LoadString(3222, 272610, 18);
        }

        /// <summary>
        /// Slots 3223 and 3224 both pass 3: 272628, then 272631, then 272634.
        /// </summary>
        public static string CachedString3223()
        {
            return Cache[3223] ?? LoadString(3223, 272628, 3);
        }

        public static string CachedString3224()
        {
            return Cache[3224] ?? LoadString(3224, 272631, 3);
        }

        /// <summary>
        /// 272634 + 9 = 272643, and + 10 = 272653.
        /// </summary>
        public static string CachedString3225()
        {
            return Cache[3225] ?? LoadString(3225, 272634, 9);
        }

        public static string CachedString3226()
        {
            return Cache[3226] ?? LoadString(3226, 272643, 10);
        }

        public static string CachedString3227()
        {
            return Cache[3227] ?? LoadString(3227, 272653, 3);
        }

        public static string CachedString3228()
        {
            return Cache[3228] ?? LoadString(3228, 272656, 3);
        }

        public static string CachedString3229()
        {
            return Cache[3229] ?? LoadString(3229, 272659, 9);
        }

        /// <summary>
        /// Slots 3230 and 3231 pass 3 each, so the chain reads 272668, 272671 and then 272674 for
        /// slot 3232.
        /// </summary>
        public static string CachedString3230()
        {
            return Cache[3230] ?? LoadString(3230, 272668, 3);
        }

        public static string CachedString3231()
        {
            return Cache[3231] ?? LoadString(3231, 272671, 3);
        }

        public static string CachedString3232()
        {
            return Cache[3232] ?? LoadString(3232, 272674, 9);
        }

        /// <summary>
        /// 272683 + 17 = 272700, the second argument of slot 3234.
        /// </summary>
        public static string CachedString3233()
        {
            return Cache[3233] ?? LoadString(3233, 272683, 17);
        }

        /// <summary>
        /// Slots 3234 through 3237 each pass 6: 272700, 272706, 272712 and 272718, then 272724 for
        /// slot 3238.
        /// </summary>
        public static string CachedString3234()
        {
            return Cache[3234] ?? LoadString(3234, 272700, 6);
        }

        public static string CachedString3235()
        {
            return Cache[3235] ?? LoadString(3235, 272706, 6);
        }

        public static string CachedString3236()
        {
            return Cache[3236] ?? LoadString(3236, 272712, 6);
        }

        public static string CachedString3237()
        {
            return Cache[3237] ?? LoadString(3237, 272718, 6);
        }

        public static string CachedString3238()
        {
            return Cache[3238] ?? LoadString(3238, 272724, 4);
        }

        /// <summary>
        /// 272728 + 13 = 272741, and slot 3240's 3 gives 272744.
        /// </summary>
        public static string CachedString3239()
        {
            return Cache[3239] ?? LoadString(3239, 272728, 13);
        }

        public static string CachedString3240()
        {
            return Cache[3240] ?? LoadString(3240, 272741, 3);
        }

        /// <summary>
        /// Slots 3241 and 3242 both pass 8: 272744, then 272752, then 272760.
        /// </summary>
        public static string CachedString3241()
        {
            return Cache[3241] ?? LoadString(3241, 272744, 8);
        }

        public static string CachedString3242()
        {
            return Cache[3242] ?? LoadString(3242, 272752, 8);
        }

        public static string CachedString3243()
        {
            return Cache[3243] ?? LoadString(3243, 272760, 3);
        }

        /// <summary>
        /// 272763 + 7 = 272770, then + 8 = 272778, + 9 = 272787, + 8 = 272795 and + 8 = 272803.
        /// </summary>
        public static string CachedString3244()
        {
            return Cache[3244] ?? LoadString(3244, 272763, 7);
        }

        public static string CachedString3245()
        {
            return Cache[3245] ?? LoadString(3245, 272770, 8);
        }

        public static string CachedString3246()
        {
            return Cache[3246] ?? LoadString(3246, 272778, 9);
        }

        public static string CachedString3247()
        {
            return Cache[3247] ?? LoadString(3247, 272787, 8);
        }

        public static string CachedString3248()
        {
            return Cache[3248] ?? LoadString(3248, 272795, 8);
        }

        public static string CachedString3249()
        {
            return Cache[3249] ?? LoadString(3249, 272803, 9);
        }

        /// <summary>
        /// Slot 3250's 14 stands out among its neighbours' 9s: 272812 + 14 = 272826.
        /// </summary>
        public static string CachedString3250()
        {
            return Cache[3250] ?? LoadString(3250, 272812, 14);
        }

        public static string CachedString3251()
        {
            return Cache[3251] ?? LoadString(3251, 272826, 9);
        }

        /// <summary>
        /// Slots 3252 and 3253 both pass 16: 272835, then 272851, then 272867.
        /// </summary>
        public static string CachedString3252()
        {
            return Cache[3252] ?? LoadString(3252, 272835, 16);
        }

        public static string CachedString3253()
        {
            return Cache[3253] ?? LoadString(3253, 272851, 16);
        }

        public static string CachedString3254()
        {
            return Cache[3254] ?? LoadString(3254, 272867, 12);
        }

        public static string CachedString3255()
        {
            return Cache[3255] ?? LoadString(3255, 272879, 9);
        }

        public static string CachedString3256()
        {
            return Cache[3256] ?? LoadString(3256, 272888, 11);
        }

        public static string CachedString3257()
        {
            return Cache[3257] ?? LoadString(3257, 272899, 12);
        }

        public static string CachedString3258()
        {
            return Cache[3258] ?? LoadString(3258, 272911, 17);
        }

        public static string CachedString3259()
        {
            return Cache[3259] ?? LoadString(3259, 272928, 13);
        }

        public static string CachedString3260()
        {
            return Cache[3260] ?? LoadString(3260, 272941, 13);
        }

        public static string CachedString3261()
        {
            return Cache[3261] ?? LoadString(3261, 272954, 10);
        }

        /// <summary>
        /// Slots 3262 through 3266 each pass 9, stepping from 272964 to 273009.
        /// </summary>
        public static string CachedString3262()
        {
            return Cache[3262] ?? LoadString(3262, 272964, 9);
        }

        public static string CachedString3263()
        {
            return Cache[3263] ?? LoadString(3263, 272973, 9);
        }

        public static string CachedString3264()
        {
            return Cache[3264] ?? LoadString(3264, 272982, 9);
        }

        public static string CachedString3265()
        {
            return Cache[3265] ?? LoadString(3265, 272991, 9);
        }

        public static string CachedString3266()
        {
            return Cache[3266] ?? LoadString(3266, 273000, 9);
        }

        /// <summary>
        /// Slots 3267 and 3268 both pass 34: 273009, then 273043, then 273077.
        /// </summary>
        public static string CachedString3267()
        {
            return Cache[3267] ?? LoadString(3267, 273009, 34);
        }

        public static string CachedString3268()
        {
            return Cache[3268] ?? LoadString(3268, 273043, 34);
        }

        /// <summary>
        /// Slots 3269 through 3278 pass only 9 or 10 each. Their sum of 96 moves the chain from
        /// 273077 to 273173.
        /// </summary>
        public static string CachedString3269()
        {
            return Cache[3269] ?? LoadString(3269, 273077, 10);
        }

        public static string CachedString3270()
        {
            return Cache[3270] ?? LoadString(3270, 273087, 9);
        }

        public static string CachedString3271()
        {
            return Cache[3271] ?? LoadString(3271, 273096, 10);
        }

        public static string CachedString3272()
        {
            return Cache[3272] ?? LoadString(3272, 273106, 9);
        }

        public static string CachedString3273()
        {
            return Cache[3273] ?? LoadString(3273, 273115, 10);
        }

        public static string CachedString3274()
        {
            return Cache[3274] ?? LoadString(3274, 273125, 9);
        }

        public static string CachedString3275()
        {
            return Cache[3275] ?? LoadString(3275, 273134, 9);
        }

        public static string CachedString3276()
        {
            return Cache[3276] ?? LoadString(3276, 273143, 10);
        }

        public static string CachedString3277()
        {
            return Cache[3277] ?? LoadString(3277, 273153, 10);
        }

        public static string CachedString3278()
        {
            return Cache[3278] ?? LoadString(3278, 273163, 10);
        }

        /// <summary>
        /// Slots 3279 through 3282 pass 34, 35, 35 and 34, a total of 138, from 273173 to 273311.
        /// </summary>
        public static string CachedString3279()
        {
            return Cache[3279] ?? LoadString(3279, 273173, 34);
        }

        public static string CachedString3280()
        {
            return Cache[3280] ?? LoadString(3280, 273207, 35);
        }

        public static string CachedString3281()
        {
            return Cache[3281] ?? LoadString(3281, 273242, 35);
        }

        public static string CachedString3282()
        {
            return Cache[3282] ?? LoadString(3282, 273277, 34);
        }

        /// <summary>
        /// Slots 3283 through 3286 pass 9, 10, 9 and 9, which add 37 and take the chain from 273311
        /// to 273348.
        /// </summary>
        public static string CachedString3283()
        {
            return Cache[3283] ?? LoadString(3283, 273311, 9);
        }

        public static string CachedString3284()
        {
            return Cache[3284] ?? LoadString(3284, 273320, 10);
        }

        public static string CachedString3285()
        {
            return Cache[3285] ?? LoadString(3285, 273330, 9);
        }

        public static string CachedString3286()
        {
            return Cache[3286] ?? LoadString(3286, 273339, 9);
        }

        /// <summary>
        /// 273348 + 44 = 273392, and slot 3288's 58 gives 273450.
        /// </summary>
        public static string CachedString3287()
        {
            return Cache[3287] ?? LoadString(3287, 273348, 44);
        }

        public static string CachedString3288()
        {
            return Cache[3288] ?? LoadString(3288, 273392, 58);
        }

        /// <summary>
        /// Slots 3289 through 3291 each pass 5: 273450, 273455, 273460, then 273465.
        /// </summary>
        public static string CachedString3289()
        {
            return Cache[3289] ?? LoadString(3289, 273450, 5);
        }

        public static string CachedString3290()
        {
            return Cache[3290] ?? LoadString(3290, 273455, 5);
        }

        public static string CachedString3291()
        {
            return Cache[3291] ?? LoadString(3291, 273460, 5);
        }

        /// <summary>
        /// 273465 + 7 = 273472, then + 7 = 273479, + 6 = 273485 and + 4 = 273489.
        /// </summary>
        public static string CachedString3292()
        {
            return Cache[3292] ?? LoadString(3292, 273465, 7);
        }

        public static string CachedString3293()
        {
            return Cache[3293] ?? LoadString(3293, 273472, 7);
        }

        public static string CachedString3294()
        {
            return Cache[3294] ?? LoadString(3294, 273479, 6);
        }

        public static string CachedString3295()
        {
            return Cache[3295] ?? LoadString(3295, 273485, 4);
        }

        /// <summary>
        /// 273489 + 24 = 273513, the second argument of slot 3297.
        /// </summary>
        public static string CachedString3296()
        {
            return Cache[3296] ?? LoadString(3296, 273489, 24);
        }

        /// <summary>
        /// Slots 3297 through 3301 pass 14, 10, 15, 14 and 14, a total of 67, from 273513 to
        /// 273580.
        /// </summary>
        public static string CachedString3297()
        {
            return Cache[3297] ?? LoadString(3297, 273513, 14);
        }

        public static string CachedString3298()
        {
            return Cache[3298] ?? LoadString(3298, 273527, 10);
        }

        public static string CachedString3299()
        {
            return Cache[3299] ?? LoadString(3299, 273537, 15);
        }

        public static string CachedString3300()
        {
            return Cache[3300] ?? LoadString(3300, 273552, 14);
        }

        public static string CachedString3301()
        {
            return Cache[3301] ?? LoadString(3301, 273566, 14);
        }

        /// <summary>
        /// 273580 + 29 = 273609, then + 13 = 273622, + 18 = 273640, + 32 = 273672 and + 8 = 273680.
        /// </summary>
        public static string CachedString3302()
        {
            return Cache[3302] ?? LoadString(3302, 273580, 29);
        }

        public static string CachedString3303()
        {
            return Cache[3303] ?? LoadString(3303, 273609, 13);
        }

        public static string CachedString3304()
        {
            return Cache[3304] ?? LoadString(3304, 273622, 18);
        }

        public static string CachedString3305()
        {
            return Cache[3305] ?? LoadString(3305, 273640, 32);
        }

        public static string CachedString3306()
        {
            return Cache[3306] ?? LoadString(3306, 273672, 8);
        }

        /// <summary>
        /// 273680 + 67 = 273747, then + 74 = 273821, then + 69 = 273890.
        /// </summary>
        public static string CachedString3307()
        {
            return Cache[3307] ?? LoadString(3307, 273680, 67);
        }

        public static string CachedString3308()
        {
            return Cache[3308] ?? LoadString(3308, 273747, 74);
        }

        public static string CachedString3309()
        {
            return Cache[3309] ?? LoadString(3309, 273821, 69);
        }

        /// <summary>
        /// 273890 + 28 = 273918, then + 35 = 273953, then + 13 = 273966.
        /// </summary>
        public static string CachedString3310()
        {
            return Cache[3310] ?? LoadString(3310, 273890, 28);
        }

        public static string CachedString3311()
        {
            return Cache[3311] ?? LoadString(3311, 273918, 35);
        }

        public static string CachedString3312()
        {
            return Cache[3312] ?? LoadString(3312, 273953, 13);
        }

        /// <summary>
        /// Slots 3313 and 3314 both pass 28: 273966, then 273994, then 274022.
        /// </summary>
        public static string CachedString3313()
        {
            return Cache[3313] ?? LoadString(3313, 273966, 28);
        }

        public static string CachedString3314()
        {
            return Cache[3314] ?? LoadString(3314, 273994, 28);
        }

        /// <summary>
        /// Slots 3315 through 3322 pass 4, 11, 8, 7, 19, 11, 15 and 17, which sum to 92 and move
        /// the chain from 274022 to 274114.
        /// </summary>
        public static string CachedString3315()
        {
            return Cache[3315] ?? LoadString(3315, 274022, 4);
        }

        public static string CachedString3316()
        {
            return Cache[3316] ?? LoadString(3316, 274026, 11);
        }

        public static string CachedString3317()
        {
            return Cache[3317] ?? LoadString(3317, 274037, 8);
        }

        public static string CachedString3318()
        {
            return Cache[3318] ?? LoadString(3318, 274045, 7);
        }

        public static string CachedString3319()
        {
            return Cache[3319] ?? LoadString(3319, 274052, 19);
        }

        public static string CachedString3320()
        {
            return Cache[3320] ?? LoadString(3320, 274071, 11);
        }

        public static string CachedString3321()
        {
            return Cache[3321] ?? LoadString(3321, 274082, 15);
        }

        public static string CachedString3322()
        {
            return Cache[3322] ?? LoadString(3322, 274097, 17);
        }

        /// <summary>
        /// Last accessor here: 274114 + 17 = 274126 closes the chain. A slot 3324 that kept the
        /// same pattern would pass 274126 as its second argument.
        /// </summary>
        public static string CachedString3323()
        {
            return Cache[3323] ?? LoadString(3323, 274114, 12);
        }
    }
}
