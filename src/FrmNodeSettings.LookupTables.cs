/*
 * Builds five string lookup tables once per process and keeps them in static fields of the
 * settings form, so every instance of the form reads the same arrays. Two power-level tables pair
 * a decimal text from 10.00 to 30.00 with a two-digit uppercase hex text from 32 to FA, slot by
 * slot. Two modulation-depth tables pair 10 to 100 with 0A to 64 in the same way. One frequency
 * table lists decimal text from 865.70 to 956.00 in steps of 0.05. The field initializers allocate
 * the arrays, and the static constructor then fills each slot with a literal, so nothing here runs
 * per instance or depends on the machine's culture.
 */
using System.Windows.Forms;
namespace RenviLio
{
public partial class FrmNodeSettings : System.Windows.Forms.Form
{
		
	/// <summary>
	/// Power-level text with two decimals, rising by 0.10 per slot: slot i holds 10.00 + 0.10 × i,
	/// so slot 0 is "10.00", slot 57 is "15.70" and slot 200 is "30.00". The length 201 is exactly
	/// the count from 10.00 to 30.00 inclusive, (30.00 − 10.00) / 0.10 + 1.
	/// </summary>
	static string[] m_sM10PowerLevelValuesDecimal = new string[201];
	/// <summary>
	/// Hex partner of the decimal power array: slot i holds the two-digit uppercase hex form of 50
	/// + i, so the value encoded for a decimal text d is 10 × d − 50. For example, "20.00" sits in
	/// slot 100, and slot 100 here holds "96", which is 150 = 10 × 20.00 − 50. Both arrays have 201
	/// slots, and they stay aligned only while every change touches both arrays at the same index.
	/// </summary>
	static string[] m_sM10PowerLevelValuesHex = new string[201];
	/// <summary>
	/// Modulation-depth text in whole numbers from "10" to "100" in steps of 10, with no percent
	/// sign and no decimals. Slot i holds 10 × (i + 1), so slot 4 is "50". Ten slots cover exactly
	/// 10 through 100.
	/// </summary>
	static string[] m_sM10ModulationDepthValuesPercentage = new string[10];
	/// <summary>
	/// Hex partner of the depth array: slot i holds the same number as slot i of the percentage
	/// array, written in base 16 and padded to two uppercase digits. Slot 4 is "32", which is 50
	/// and matches "50" in slot 4 of the percentage array; slot 9 is "64", which is 100.
	/// </summary>
	static string[] m_sM10ModulationDepthValuesHex = new string[10];
	/// <summary>
	/// Frequency text with two decimals, rising by 0.05 per slot: slot i holds 865.70 + 0.05 × i.
	/// The length 1807 is (956.00 − 865.70) / 0.05 + 1 = 1806 + 1, so slot 1806 is the last slot
	/// and holds "956.00". Unlike the power and depth fields, this field has no hex partner among
	/// these fields, so this table supplies only decimal text.
	/// </summary>
	static string[] m_sM10FrequencyValuesDecimal = new string[1807];
	
	/// <summary>
	/// The runtime runs this static constructor at most once, before the first instance of the form
	/// is created or a static member is used, and it keeps that guarantee even when several threads
	/// reach the type at once. By then the field initializers above have already allocated the five
	/// arrays, so every assignment below writes into an existing slot. An index past the end of an
	/// array would throw IndexOutOfRangeException here. That surfaces as
	/// TypeInitializationException and leaves the whole form type unusable for the rest of the
	/// process, so the array size must be raised before a new slot is added.
	/// </summary>
	static FrmNodeSettings()
	{
		// Each run of ten slots covers one whole number: slot 10 × k holds "(10 + k).00", and the
		// nine slots after it add 0.10 each, up to "(10 + k).90". Here k is 0, so slots 0 to 9 run
		// from "10.00" to "10.90". The text always carries two decimals even though the step is
		// 0.10, so the second decimal is always 0.
		m_sM10PowerLevelValuesDecimal[0] = "10.00";
		m_sM10PowerLevelValuesDecimal[1] = "10.10";
		m_sM10PowerLevelValuesDecimal[2] = "10.20";
		m_sM10PowerLevelValuesDecimal[3] = "10.30";
		m_sM10PowerLevelValuesDecimal[4] = "10.40";
		m_sM10PowerLevelValuesDecimal[5] = "10.50";
		m_sM10PowerLevelValuesDecimal[6] = "10.60";
		m_sM10PowerLevelValuesDecimal[7] = "10.70";
		m_sM10PowerLevelValuesDecimal[8] = "10.80";
		m_sM10PowerLevelValuesDecimal[9] = "10.90";
		
		// Slot 10 starts the next whole number: 10.00 + 0.10 × 10 = 11.00. To find the slot for a
		// decimal text d, compute (d − 10.00) × 10. For "11.40" that is 1.40 × 10 = 14, and slot
		// 14 holds "11.40".
		m_sM10PowerLevelValuesDecimal[10] = "11.00";
		m_sM10PowerLevelValuesDecimal[11] = "11.10";
		m_sM10PowerLevelValuesDecimal[12] = "11.20";
		m_sM10PowerLevelValuesDecimal[13] = "11.30";
		m_sM10PowerLevelValuesDecimal[14] = "11.40";
		m_sM10PowerLevelValuesDecimal[15] = "11.50";
		m_sM10PowerLevelValuesDecimal[16] = "11.60";
		m_sM10PowerLevelValuesDecimal[17] = "11.70";
		m_sM10PowerLevelValuesDecimal[18] = "11.80";
		m_sM10PowerLevelValuesDecimal[19] = "11.90";
		
		// In this run, slot 23 holds 10.00 + 0.10 × 23 = 12.30, which matches the text "12.30".
		// Hex slot 23 holds 50 + 23 = 73, written "49".
		m_sM10PowerLevelValuesDecimal[20] = "12.00";
		m_sM10PowerLevelValuesDecimal[21] = "12.10";
		m_sM10PowerLevelValuesDecimal[22] = "12.20";
		m_sM10PowerLevelValuesDecimal[23] = "12.30";
		m_sM10PowerLevelValuesDecimal[24] = "12.40";
		m_sM10PowerLevelValuesDecimal[25] = "12.50";
		m_sM10PowerLevelValuesDecimal[26] = "12.60";
		m_sM10PowerLevelValuesDecimal[27] = "12.70";
		m_sM10PowerLevelValuesDecimal[28] = "12.80";
		m_sM10PowerLevelValuesDecimal[29] = "12.90";
		
		// Slots 30 to 39 give 13.00 to 13.90. The literals always use a period as the decimal
		// separator, so a parser that follows a culture whose decimal separator is a comma may
		// read "13.50" as 1350 rather than as thirteen and a half.
		m_sM10PowerLevelValuesDecimal[30] = "13.00";
		m_sM10PowerLevelValuesDecimal[31] = "13.10";
		m_sM10PowerLevelValuesDecimal[32] = "13.20";
		m_sM10PowerLevelValuesDecimal[33] = "13.30";
		m_sM10PowerLevelValuesDecimal[34] = "13.40";
		m_sM10PowerLevelValuesDecimal[35] = "13.50";
		m_sM10PowerLevelValuesDecimal[36] = "13.60";
		m_sM10PowerLevelValuesDecimal[37] = "13.70";
		m_sM10PowerLevelValuesDecimal[38] = "13.80";
		m_sM10PowerLevelValuesDecimal[39] = "13.90";

		// Slots 40 to 49 give 14.00 to 14.90. A lookup has to use the exact stored form: an
		// ordinal comparison of "14.5" or "14.500" against "14.50" finds no slot, because string
		// equality compares characters, not numeric values.
		m_sM10PowerLevelValuesDecimal[40] = "14.00";
		m_sM10PowerLevelValuesDecimal[41] = "14.10";
		m_sM10PowerLevelValuesDecimal[42] = "14.20";
		m_sM10PowerLevelValuesDecimal[43] = "14.30";
		m_sM10PowerLevelValuesDecimal[44] = "14.40";
		m_sM10PowerLevelValuesDecimal[45] = "14.50";
		m_sM10PowerLevelValuesDecimal[46] = "14.60";
		m_sM10PowerLevelValuesDecimal[47] = "14.70";
		m_sM10PowerLevelValuesDecimal[48] = "14.80";
		m_sM10PowerLevelValuesDecimal[49] = "14.90";

		// Slot 50 holds 10.00 + 5.00 = "15.00", a quarter of the way through the 200 steps. Its
		// hex partner is 50 + 50 = 100, written "64".
		m_sM10PowerLevelValuesDecimal[50] = "15.00";
		m_sM10PowerLevelValuesDecimal[51] = "15.10";
		m_sM10PowerLevelValuesDecimal[52] = "15.20";
		m_sM10PowerLevelValuesDecimal[53] = "15.30";
		m_sM10PowerLevelValuesDecimal[54] = "15.40";
		m_sM10PowerLevelValuesDecimal[55] = "15.50";
		m_sM10PowerLevelValuesDecimal[56] = "15.60";
		m_sM10PowerLevelValuesDecimal[57] = "15.70";
		m_sM10PowerLevelValuesDecimal[58] = "15.80";
		m_sM10PowerLevelValuesDecimal[59] = "15.90";

		// Slots 60 to 69 give 16.00 to 16.90. If this table is rebuilt in a loop from a double,
		// 10.0 + 0.1 × i, the result can differ from the intended decimal by a tiny amount,
		// because 0.1 has no exact binary form. Formatting with two fixed decimals removes that
		// difference, and counting in whole tenths with integers avoids it entirely.
		m_sM10PowerLevelValuesDecimal[60] = "16.00";
		m_sM10PowerLevelValuesDecimal[61] = "16.10";
		m_sM10PowerLevelValuesDecimal[62] = "16.20";
		m_sM10PowerLevelValuesDecimal[63] = "16.30";
		m_sM10PowerLevelValuesDecimal[64] = "16.40";
		m_sM10PowerLevelValuesDecimal[65] = "16.50";
		m_sM10PowerLevelValuesDecimal[66] = "16.60";
		m_sM10PowerLevelValuesDecimal[67] = "16.70";
		m_sM10PowerLevelValuesDecimal[68] = "16.80";
		m_sM10PowerLevelValuesDecimal[69] = "16.90";

		// Slot 75 holds 10.00 + 7.50 = 17.50. Every slot can be checked the same way. An entry out
		// of step would silently break its pairing with the hex array, because nothing here
		// compares the two arrays or raises an error.
		m_sM10PowerLevelValuesDecimal[70] = "17.00";
		m_sM10PowerLevelValuesDecimal[71] = "17.10";
		m_sM10PowerLevelValuesDecimal[72] = "17.20";
		m_sM10PowerLevelValuesDecimal[73] = "17.30";
		m_sM10PowerLevelValuesDecimal[74] = "17.40";
		m_sM10PowerLevelValuesDecimal[75] = "17.50";
		m_sM10PowerLevelValuesDecimal[76] = "17.60";
		m_sM10PowerLevelValuesDecimal[77] = "17.70";
		m_sM10PowerLevelValuesDecimal[78] = "17.80";
		m_sM10PowerLevelValuesDecimal[79] = "17.90";

		// Slot 80 holds 10.00 + 8.00 = "18.00". Whole numbers land every ten slots, at slot (d −
		// 10) × 10: 18 gives 80, 25 gives 150 and 30 gives 200.
		m_sM10PowerLevelValuesDecimal[80] = "18.00";
		m_sM10PowerLevelValuesDecimal[81] = "18.10";
		m_sM10PowerLevelValuesDecimal[82] = "18.20";
		m_sM10PowerLevelValuesDecimal[83] = "18.30";
		m_sM10PowerLevelValuesDecimal[84] = "18.40";
		m_sM10PowerLevelValuesDecimal[85] = "18.50";
		m_sM10PowerLevelValuesDecimal[86] = "18.60";
		m_sM10PowerLevelValuesDecimal[87] = "18.70";
		m_sM10PowerLevelValuesDecimal[88] = "18.80";
		m_sM10PowerLevelValuesDecimal[89] = "18.90";

		// Slots 90 to 99 give 19.00 to 19.90, the last slots below the midpoint of the range.
		m_sM10PowerLevelValuesDecimal[90] = "19.00";
		m_sM10PowerLevelValuesDecimal[91] = "19.10";
		m_sM10PowerLevelValuesDecimal[92] = "19.20";
		m_sM10PowerLevelValuesDecimal[93] = "19.30";
		m_sM10PowerLevelValuesDecimal[94] = "19.40";
		m_sM10PowerLevelValuesDecimal[95] = "19.50";
		m_sM10PowerLevelValuesDecimal[96] = "19.60";
		m_sM10PowerLevelValuesDecimal[97] = "19.70";
		m_sM10PowerLevelValuesDecimal[98] = "19.80";
		m_sM10PowerLevelValuesDecimal[99] = "19.90";

		// Slot 100 is the middle of the 201 slots and holds "20.00", halfway between 10.00 and
		// 30.00. With 100 slots on each side, the range is symmetric around it.
		m_sM10PowerLevelValuesDecimal[100] = "20.00";
		m_sM10PowerLevelValuesDecimal[101] = "20.10";
		m_sM10PowerLevelValuesDecimal[102] = "20.20";
		m_sM10PowerLevelValuesDecimal[103] = "20.30";
		m_sM10PowerLevelValuesDecimal[104] = "20.40";
		m_sM10PowerLevelValuesDecimal[105] = "20.50";
		m_sM10PowerLevelValuesDecimal[106] = "20.60";
		m_sM10PowerLevelValuesDecimal[107] = "20.70";
		m_sM10PowerLevelValuesDecimal[108] = "20.80";
		m_sM10PowerLevelValuesDecimal[109] = "20.90";

		// Slots 110 to 119 give 21.00 to 21.90. Their hex partners begin at 50 + 110 = 160,
		// written "A0", the first partner whose hex text starts with a letter.
		m_sM10PowerLevelValuesDecimal[110] = "21.00";
		m_sM10PowerLevelValuesDecimal[111] = "21.10";
		m_sM10PowerLevelValuesDecimal[112] = "21.20";
		m_sM10PowerLevelValuesDecimal[113] = "21.30";
		m_sM10PowerLevelValuesDecimal[114] = "21.40";
		m_sM10PowerLevelValuesDecimal[115] = "21.50";
		m_sM10PowerLevelValuesDecimal[116] = "21.60";
		m_sM10PowerLevelValuesDecimal[117] = "21.70";
		m_sM10PowerLevelValuesDecimal[118] = "21.80";
		m_sM10PowerLevelValuesDecimal[119] = "21.90";

		// In this run, slot 123 holds 10.00 + 12.30 = 22.30, and hex slot 123 holds 50 + 123 =
		// 173, written "AD".
		m_sM10PowerLevelValuesDecimal[120] = "22.00";
		m_sM10PowerLevelValuesDecimal[121] = "22.10";
		m_sM10PowerLevelValuesDecimal[122] = "22.20";
		m_sM10PowerLevelValuesDecimal[123] = "22.30";
		m_sM10PowerLevelValuesDecimal[124] = "22.40";
		m_sM10PowerLevelValuesDecimal[125] = "22.50";
		m_sM10PowerLevelValuesDecimal[126] = "22.60";
		m_sM10PowerLevelValuesDecimal[127] = "22.70";
		m_sM10PowerLevelValuesDecimal[128] = "22.80";
		m_sM10PowerLevelValuesDecimal[129] = "22.90";

		// Slots 130 to 139 give 23.00 to 23.90. When d comes from floating-point input, the result
		// of (d − 10.00) × 10 has to be rounded to the nearest whole number. For 23.7 the result
		// can land just below 137, and truncating it would pick slot 136, "23.60", instead of slot
		// 137.
		m_sM10PowerLevelValuesDecimal[130] = "23.00";
		m_sM10PowerLevelValuesDecimal[131] = "23.10";
		m_sM10PowerLevelValuesDecimal[132] = "23.20";
		m_sM10PowerLevelValuesDecimal[133] = "23.30";
		m_sM10PowerLevelValuesDecimal[134] = "23.40";
		m_sM10PowerLevelValuesDecimal[135] = "23.50";
		m_sM10PowerLevelValuesDecimal[136] = "23.60";
		m_sM10PowerLevelValuesDecimal[137] = "23.70";
		m_sM10PowerLevelValuesDecimal[138] = "23.80";
		m_sM10PowerLevelValuesDecimal[139] = "23.90";

		// Slot 146 holds 10.00 + 14.60 = 24.60. Slots are counted from zero, so the nth value in
		// the list, counting from one, sits in slot n − 1.
		m_sM10PowerLevelValuesDecimal[140] = "24.00";
		m_sM10PowerLevelValuesDecimal[141] = "24.10";
		m_sM10PowerLevelValuesDecimal[142] = "24.20";
		m_sM10PowerLevelValuesDecimal[143] = "24.30";
		m_sM10PowerLevelValuesDecimal[144] = "24.40";
		m_sM10PowerLevelValuesDecimal[145] = "24.50";
		m_sM10PowerLevelValuesDecimal[146] = "24.60";
		m_sM10PowerLevelValuesDecimal[147] = "24.70";
		m_sM10PowerLevelValuesDecimal[148] = "24.80";
		m_sM10PowerLevelValuesDecimal[149] = "24.90";

		// Slots 150 to 159 give 25.00 to 25.90. Slot 150 is three quarters of the way through the
		// 200 steps, just as 25.00 is three quarters of the way from 10.00 to 30.00.
		m_sM10PowerLevelValuesDecimal[150] = "25.00";
		m_sM10PowerLevelValuesDecimal[151] = "25.10";
		m_sM10PowerLevelValuesDecimal[152] = "25.20";
		m_sM10PowerLevelValuesDecimal[153] = "25.30";
		m_sM10PowerLevelValuesDecimal[154] = "25.40";
		m_sM10PowerLevelValuesDecimal[155] = "25.50";
		m_sM10PowerLevelValuesDecimal[156] = "25.60";
		m_sM10PowerLevelValuesDecimal[157] = "25.70";
		m_sM10PowerLevelValuesDecimal[158] = "25.80";
		m_sM10PowerLevelValuesDecimal[159] = "25.90";

		// Slots 160 to 169 give 26.00 to 26.90. For any slot, the decimal text d and the hex value
		// h satisfy h = 10 × d − 50. For slot 165, d = 26.50 and h = 215, written "D7".
		m_sM10PowerLevelValuesDecimal[160] = "26.00";
		m_sM10PowerLevelValuesDecimal[161] = "26.10";
		m_sM10PowerLevelValuesDecimal[162] = "26.20";
		m_sM10PowerLevelValuesDecimal[163] = "26.30";
		m_sM10PowerLevelValuesDecimal[164] = "26.40";
		m_sM10PowerLevelValuesDecimal[165] = "26.50";
		m_sM10PowerLevelValuesDecimal[166] = "26.60";
		m_sM10PowerLevelValuesDecimal[167] = "26.70";
		m_sM10PowerLevelValuesDecimal[168] = "26.80";
		m_sM10PowerLevelValuesDecimal[169] = "26.90";

		// Slots 170 to 179 give 27.00 to 27.90. A text such as "27.35" matches no slot, because
		// only whole tenths are listed.
		m_sM10PowerLevelValuesDecimal[170] = "27.00";
		m_sM10PowerLevelValuesDecimal[171] = "27.10";
		m_sM10PowerLevelValuesDecimal[172] = "27.20";
		m_sM10PowerLevelValuesDecimal[173] = "27.30";
		m_sM10PowerLevelValuesDecimal[174] = "27.40";
		m_sM10PowerLevelValuesDecimal[175] = "27.50";
		m_sM10PowerLevelValuesDecimal[176] = "27.60";
		m_sM10PowerLevelValuesDecimal[177] = "27.70";
		m_sM10PowerLevelValuesDecimal[178] = "27.80";
		m_sM10PowerLevelValuesDecimal[179] = "27.90";

		// Slots 180 to 189 give 28.00 to 28.90, and 28.00 sits at (28.00 − 10.00) × 10 = 180.
		m_sM10PowerLevelValuesDecimal[180] = "28.00";
		m_sM10PowerLevelValuesDecimal[181] = "28.10";
		m_sM10PowerLevelValuesDecimal[182] = "28.20";
		m_sM10PowerLevelValuesDecimal[183] = "28.30";
		m_sM10PowerLevelValuesDecimal[184] = "28.40";
		m_sM10PowerLevelValuesDecimal[185] = "28.50";
		m_sM10PowerLevelValuesDecimal[186] = "28.60";
		m_sM10PowerLevelValuesDecimal[187] = "28.70";
		m_sM10PowerLevelValuesDecimal[188] = "28.80";
		m_sM10PowerLevelValuesDecimal[189] = "28.90";

		// Slots 190 to 199 give 29.00 to 29.90. This is the last full run of ten; the range then
		// ends with a single slot.
		m_sM10PowerLevelValuesDecimal[190] = "29.00";
		m_sM10PowerLevelValuesDecimal[191] = "29.10";
		m_sM10PowerLevelValuesDecimal[192] = "29.20";
		m_sM10PowerLevelValuesDecimal[193] = "29.30";
		m_sM10PowerLevelValuesDecimal[194] = "29.40";
		m_sM10PowerLevelValuesDecimal[195] = "29.50";
		m_sM10PowerLevelValuesDecimal[196] = "29.60";
		m_sM10PowerLevelValuesDecimal[197] = "29.70";
		m_sM10PowerLevelValuesDecimal[198] = "29.80";
		m_sM10PowerLevelValuesDecimal[199] = "29.90";
		// Slot 200 is the last index of the 201-slot array and holds the upper bound, "30.00". Its
		// hex partner is 250, "FA". That leaves room for five more tenths before the encoded value
		// passes 255, the largest number two hex digits can show; a slot for 30.60 would need 256,
		// written as the three digits "100".
		m_sM10PowerLevelValuesDecimal[200] = "30.00";

		// Each hex text is the uppercase, zero-padded two-digit form of 50 + i for slot i, which
		// is what the "X2" format of an integer produces, so a loop over 50 to 250 with
		// ToString("X2") gives the same texts. Slot 0 holds "32", which is 50, paired with
		// "10.00".
		m_sM10PowerLevelValuesHex[0] = "32";
		m_sM10PowerLevelValuesHex[1] = "33";
		m_sM10PowerLevelValuesHex[2] = "34";
		m_sM10PowerLevelValuesHex[3] = "35";
		m_sM10PowerLevelValuesHex[4] = "36";
		m_sM10PowerLevelValuesHex[5] = "37";
		m_sM10PowerLevelValuesHex[6] = "38";
		m_sM10PowerLevelValuesHex[7] = "39";
		m_sM10PowerLevelValuesHex[8] = "3A";
		m_sM10PowerLevelValuesHex[9] = "3B";
		
		// Slot 10 pairs with "11.00" and holds 50 + 10 = 60, written "3C". The hex digits A to F
		// are uppercase throughout, so a case-sensitive comparison against lowercase input such as
		// "3c" finds no match.
		m_sM10PowerLevelValuesHex[10] = "3C";
		m_sM10PowerLevelValuesHex[11] = "3D";
		m_sM10PowerLevelValuesHex[12] = "3E";
		m_sM10PowerLevelValuesHex[13] = "3F";
		m_sM10PowerLevelValuesHex[14] = "40";
		m_sM10PowerLevelValuesHex[15] = "41";
		m_sM10PowerLevelValuesHex[16] = "42";
		m_sM10PowerLevelValuesHex[17] = "43";
		m_sM10PowerLevelValuesHex[18] = "44";
		m_sM10PowerLevelValuesHex[19] = "45";
		
		// Slots 20 to 29 hold 70 to 79, written "46" to "4F", and pair with 12.00 to 12.90. To go
		// from a hex text back to a slot, parse it as base 16 and subtract 50: "4F" is 79, which
		// is slot 29, "12.90".
		m_sM10PowerLevelValuesHex[20] = "46";
		m_sM10PowerLevelValuesHex[21] = "47";
		m_sM10PowerLevelValuesHex[22] = "48";
		m_sM10PowerLevelValuesHex[23] = "49";
		m_sM10PowerLevelValuesHex[24] = "4A";
		m_sM10PowerLevelValuesHex[25] = "4B";
		m_sM10PowerLevelValuesHex[26] = "4C";
		m_sM10PowerLevelValuesHex[27] = "4D";
		m_sM10PowerLevelValuesHex[28] = "4E";
		m_sM10PowerLevelValuesHex[29] = "4F";
		
		// Slots 30 to 39 hold 80 to 89, written "50" to "59". These look like decimal numbers but
		// are base 16, so "50" here means 80, not fifty.
		m_sM10PowerLevelValuesHex[30] = "50";
		m_sM10PowerLevelValuesHex[31] = "51";
		m_sM10PowerLevelValuesHex[32] = "52";
		m_sM10PowerLevelValuesHex[33] = "53";
		m_sM10PowerLevelValuesHex[34] = "54";
		m_sM10PowerLevelValuesHex[35] = "55";
		m_sM10PowerLevelValuesHex[36] = "56";
		m_sM10PowerLevelValuesHex[37] = "57";
		m_sM10PowerLevelValuesHex[38] = "58";
		m_sM10PowerLevelValuesHex[39] = "59";

		// Slots 40 to 49 hold 90 to 99, written "5A" to "63", and pair with 14.00 to 14.90.
		m_sM10PowerLevelValuesHex[40] = "5A";
		m_sM10PowerLevelValuesHex[41] = "5B";
		m_sM10PowerLevelValuesHex[42] = "5C";
		m_sM10PowerLevelValuesHex[43] = "5D";
		m_sM10PowerLevelValuesHex[44] = "5E";
		m_sM10PowerLevelValuesHex[45] = "5F";
		m_sM10PowerLevelValuesHex[46] = "60";
		m_sM10PowerLevelValuesHex[47] = "61";
		m_sM10PowerLevelValuesHex[48] = "62";
		m_sM10PowerLevelValuesHex[49] = "63";

		// Slot 50 holds 100, written "64", the partner of "15.00"; the formula 10 × 15.00 − 50
		// also gives 100.
		m_sM10PowerLevelValuesHex[50] = "64";
		m_sM10PowerLevelValuesHex[51] = "65";
		m_sM10PowerLevelValuesHex[52] = "66";
		m_sM10PowerLevelValuesHex[53] = "67";
		m_sM10PowerLevelValuesHex[54] = "68";
		m_sM10PowerLevelValuesHex[55] = "69";
		m_sM10PowerLevelValuesHex[56] = "6A";
		m_sM10PowerLevelValuesHex[57] = "6B";
		m_sM10PowerLevelValuesHex[58] = "6C";
		m_sM10PowerLevelValuesHex[59] = "6D";

		// Slots 60 to 69 hold 110 to 119, written "6E" to "77", and pair with 16.00 to 16.90.
		m_sM10PowerLevelValuesHex[60] = "6E";
		m_sM10PowerLevelValuesHex[61] = "6F";
		m_sM10PowerLevelValuesHex[62] = "70";
		m_sM10PowerLevelValuesHex[63] = "71";
		m_sM10PowerLevelValuesHex[64] = "72";
		m_sM10PowerLevelValuesHex[65] = "73";
		m_sM10PowerLevelValuesHex[66] = "74";
		m_sM10PowerLevelValuesHex[67] = "75";
		m_sM10PowerLevelValuesHex[68] = "76";
		m_sM10PowerLevelValuesHex[69] = "77";

		// Slots 70 to 79 hold 120 to 129, written "78" to "81". Slot 77, "7F", is 127, the largest
		// value a signed byte can hold, so if these texts are parsed into an sbyte, the values
		// from slot 78 on come out negative.
		m_sM10PowerLevelValuesHex[70] = "78";
		m_sM10PowerLevelValuesHex[71] = "79";
		m_sM10PowerLevelValuesHex[72] = "7A";
		m_sM10PowerLevelValuesHex[73] = "7B";
		m_sM10PowerLevelValuesHex[74] = "7C";
		m_sM10PowerLevelValuesHex[75] = "7D";
		m_sM10PowerLevelValuesHex[76] = "7E";
		m_sM10PowerLevelValuesHex[77] = "7F";
		m_sM10PowerLevelValuesHex[78] = "80";
		m_sM10PowerLevelValuesHex[79] = "81";

		// Slots 80 to 89 hold 130 to 139, written "82" to "8B", and pair with 18.00 to 18.90.
		m_sM10PowerLevelValuesHex[80] = "82";
		m_sM10PowerLevelValuesHex[81] = "83";
		m_sM10PowerLevelValuesHex[82] = "84";
		m_sM10PowerLevelValuesHex[83] = "85";
		m_sM10PowerLevelValuesHex[84] = "86";
		m_sM10PowerLevelValuesHex[85] = "87";
		m_sM10PowerLevelValuesHex[86] = "88";
		m_sM10PowerLevelValuesHex[87] = "89";
		m_sM10PowerLevelValuesHex[88] = "8A";
		m_sM10PowerLevelValuesHex[89] = "8B";

		// Slots 90 to 99 hold 140 to 149, written "8C" to "95", and pair with 19.00 to 19.90.
		m_sM10PowerLevelValuesHex[90] = "8C";
		m_sM10PowerLevelValuesHex[91] = "8D";
		m_sM10PowerLevelValuesHex[92] = "8E";
		m_sM10PowerLevelValuesHex[93] = "8F";
		m_sM10PowerLevelValuesHex[94] = "90";
		m_sM10PowerLevelValuesHex[95] = "91";
		m_sM10PowerLevelValuesHex[96] = "92";
		m_sM10PowerLevelValuesHex[97] = "93";
		m_sM10PowerLevelValuesHex[98] = "94";
		m_sM10PowerLevelValuesHex[99] = "95";

		// Slot 100 holds 150, written "96", the partner of the midpoint "20.00". The encoded
		// range, 50 to 250, is likewise centred on 150.
		m_sM10PowerLevelValuesHex[100] = "96";
		m_sM10PowerLevelValuesHex[101] = "97";
		m_sM10PowerLevelValuesHex[102] = "98";
		m_sM10PowerLevelValuesHex[103] = "99";
		m_sM10PowerLevelValuesHex[104] = "9A";
		m_sM10PowerLevelValuesHex[105] = "9B";
		m_sM10PowerLevelValuesHex[106] = "9C";
		m_sM10PowerLevelValuesHex[107] = "9D";
		m_sM10PowerLevelValuesHex[108] = "9E";
		m_sM10PowerLevelValuesHex[109] = "9F";

		// Slots 110 to 119 hold 160 to 169, written "A0" to "A9", and pair with 21.00 to 21.90.
		m_sM10PowerLevelValuesHex[110] = "A0";
		m_sM10PowerLevelValuesHex[111] = "A1";
		m_sM10PowerLevelValuesHex[112] = "A2";
		m_sM10PowerLevelValuesHex[113] = "A3";
		m_sM10PowerLevelValuesHex[114] = "A4";
		m_sM10PowerLevelValuesHex[115] = "A5";
		m_sM10PowerLevelValuesHex[116] = "A6";
		m_sM10PowerLevelValuesHex[117] = "A7";
		m_sM10PowerLevelValuesHex[118] = "A8";
		m_sM10PowerLevelValuesHex[119] = "A9";

		// Slots 120 to 129 hold 170 to 179, written "AA" to "B3", and pair with 22.00 to 22.90.
		m_sM10PowerLevelValuesHex[120] = "AA";
		m_sM10PowerLevelValuesHex[121] = "AB";
		m_sM10PowerLevelValuesHex[122] = "AC";
		m_sM10PowerLevelValuesHex[123] = "AD";
		m_sM10PowerLevelValuesHex[124] = "AE";
		m_sM10PowerLevelValuesHex[125] = "AF";
		m_sM10PowerLevelValuesHex[126] = "B0";
		m_sM10PowerLevelValuesHex[127] = "B1";
		m_sM10PowerLevelValuesHex[128] = "B2";
		m_sM10PowerLevelValuesHex[129] = "B3";

		// Slots 130 to 139 hold 180 to 189, written "B4" to "BD", and pair with 23.00 to 23.90.
		m_sM10PowerLevelValuesHex[130] = "B4";
		m_sM10PowerLevelValuesHex[131] = "B5";
		m_sM10PowerLevelValuesHex[132] = "B6";
		m_sM10PowerLevelValuesHex[133] = "B7";
		m_sM10PowerLevelValuesHex[134] = "B8";
		m_sM10PowerLevelValuesHex[135] = "B9";
		m_sM10PowerLevelValuesHex[136] = "BA";
		m_sM10PowerLevelValuesHex[137] = "BB";
		m_sM10PowerLevelValuesHex[138] = "BC";
		m_sM10PowerLevelValuesHex[139] = "BD";

		// Slots 140 to 149 hold 190 to 199, written "BE" to "C7", and pair with 24.00 to 24.90.
		m_sM10PowerLevelValuesHex[140] = "BE";
		m_sM10PowerLevelValuesHex[141] = "BF";
		m_sM10PowerLevelValuesHex[142] = "C0";
		m_sM10PowerLevelValuesHex[143] = "C1";
		m_sM10PowerLevelValuesHex[144] = "C2";
		m_sM10PowerLevelValuesHex[145] = "C3";
		m_sM10PowerLevelValuesHex[146] = "C4";
		m_sM10PowerLevelValuesHex[147] = "C5";
		m_sM10PowerLevelValuesHex[148] = "C6";
		m_sM10PowerLevelValuesHex[149] = "C7";

		// Slots 150 to 159 hold 200 to 209, written "C8" to "D1", and pair with 25.00 to 25.90.
		m_sM10PowerLevelValuesHex[150] = "C8";
		m_sM10PowerLevelValuesHex[151] = "C9";
		m_sM10PowerLevelValuesHex[152] = "CA";
		m_sM10PowerLevelValuesHex[153] = "CB";
		m_sM10PowerLevelValuesHex[154] = "CC";
		m_sM10PowerLevelValuesHex[155] = "CD";
		m_sM10PowerLevelValuesHex[156] = "CE";
		m_sM10PowerLevelValuesHex[157] = "CF";
		m_sM10PowerLevelValuesHex[158] = "D0";
		m_sM10PowerLevelValuesHex[159] = "D1";

		// Slots 160 to 169 hold 210 to 219, written "D2" to "DB", and pair with 26.00 to 26.90.
		m_sM10PowerLevelValuesHex[160] = "D2";
		m_sM10PowerLevelValuesHex[161] = "D3";
		m_sM10PowerLevelValuesHex[162] = "D4";
		m_sM10PowerLevelValuesHex[163] = "D5";
		m_sM10PowerLevelValuesHex[164] = "D6";
		m_sM10PowerLevelValuesHex[165] = "D7";
		m_sM10PowerLevelValuesHex[166] = "D8";
		m_sM10PowerLevelValuesHex[167] = "D9";
		m_sM10PowerLevelValuesHex[168] = "DA";
		m_sM10PowerLevelValuesHex[169] = "DB";

		// Slots 170 to 179 hold 220 to 229, written "DC" to "E5", and pair with 27.00 to 27.90.
		m_sM10PowerLevelValuesHex[170] = "DC";
		m_sM10PowerLevelValuesHex[171] = "DD";
		m_sM10PowerLevelValuesHex[172] = "DE";
		m_sM10PowerLevelValuesHex[173] = "DF";
		m_sM10PowerLevelValuesHex[174] = "E0";
		m_sM10PowerLevelValuesHex[175] = "E1";
		m_sM10PowerLevelValuesHex[176] = "E2";
		m_sM10PowerLevelValuesHex[177] = "E3";
		m_sM10PowerLevelValuesHex[178] = "E4";
		m_sM10PowerLevelValuesHex[179] = "E5";

		// Slots 180 to 189 hold 230 to 239, written "E6" to "EF", and pair with 28.00 to 28.90.
		m_sM10PowerLevelValuesHex[180] = "E6";
		m_sM10PowerLevelValuesHex[181] = "E7";
		m_sM10PowerLevelValuesHex[182] = "E8";
		m_sM10PowerLevelValuesHex[183] = "E9";
		m_sM10PowerLevelValuesHex[184] = "EA";
		m_sM10PowerLevelValuesHex[185] = "EB";
		m_sM10PowerLevelValuesHex[186] = "EC";
		m_sM10PowerLevelValuesHex[187] = "ED";
		m_sM10PowerLevelValuesHex[188] = "EE";
		m_sM10PowerLevelValuesHex[189] = "EF";

		// Slots 190 to 199 hold 240 to 249, written "F0" to "F9", and pair with 29.00 to 29.90.
		m_sM10PowerLevelValuesHex[190] = "F0";
		m_sM10PowerLevelValuesHex[191] = "F1";
		m_sM10PowerLevelValuesHex[192] = "F2";
		m_sM10PowerLevelValuesHex[193] = "F3";
		m_sM10PowerLevelValuesHex[194] = "F4";
		m_sM10PowerLevelValuesHex[195] = "F5";
		m_sM10PowerLevelValuesHex[196] = "F6";
		m_sM10PowerLevelValuesHex[197] = "F7";
		m_sM10PowerLevelValuesHex[198] = "F8";
		m_sM10PowerLevelValuesHex[199] = "F9";
		// Slot 200 holds 250, "FA", the last hex partner. With slot 200 filled in both power
		// arrays, both are complete and have the same length, 201.
		m_sM10PowerLevelValuesHex[200] = "FA";
		
		// The depth text for slot i is 10 × (i + 1) in plain digits, so the first slot holds "10",
		// not zero. The list has no entry for 0 or for values between the tens, such as 15.
		m_sM10ModulationDepthValuesPercentage[0] = "10";
		m_sM10ModulationDepthValuesPercentage[1] = "20";
		m_sM10ModulationDepthValuesPercentage[2] = "30";
		m_sM10ModulationDepthValuesPercentage[3] = "40";
		m_sM10ModulationDepthValuesPercentage[4] = "50";
		m_sM10ModulationDepthValuesPercentage[5] = "60";
		m_sM10ModulationDepthValuesPercentage[6] = "70";
		m_sM10ModulationDepthValuesPercentage[7] = "80";
		m_sM10ModulationDepthValuesPercentage[8] = "90";
		// Slot 9 is the last of the ten slots and the only entry with three characters, "100"; any
		// code that assumes two characters per entry has to allow for it.
		m_sM10ModulationDepthValuesPercentage[9] = "100";



		// Each depth hex text is the percentage in the same slot, written in base 16 with two
		// uppercase digits. Slot 0 is 10, written "0A"; the leading zero comes from padding to two
		// digits, as the "X2" format does.
		m_sM10ModulationDepthValuesHex[0] = "0A";
		m_sM10ModulationDepthValuesHex[1] = "14";
		m_sM10ModulationDepthValuesHex[2] = "1E";
		m_sM10ModulationDepthValuesHex[3] = "28";
		m_sM10ModulationDepthValuesHex[4] = "32";
		m_sM10ModulationDepthValuesHex[5] = "3C";
		m_sM10ModulationDepthValuesHex[6] = "46";
		m_sM10ModulationDepthValuesHex[7] = "50";
		m_sM10ModulationDepthValuesHex[8] = "5A";
		// Slot 9 holds 100, written "64". Unlike the power hex table, which adds 50, this table
		// adds nothing, so parsing a hex text here as base 16 gives the percentage directly.
		m_sM10ModulationDepthValuesHex[9] = "64";
		
		
		// The frequency text for slot i is 865.70 + 0.05 × i with two decimals. Each run of ten
		// slots therefore spans 0.50, and whole numbers fall on every twentieth slot starting at
		// slot 6, which holds "866.00". The slot for a text f is (f − 865.70) × 20; for "865.95"
		// that is 0.25 × 20 = 5.
		m_sM10FrequencyValuesDecimal[0] = "865.70";
		m_sM10FrequencyValuesDecimal[1] = "865.75";
		m_sM10FrequencyValuesDecimal[2] = "865.80";
		m_sM10FrequencyValuesDecimal[3] = "865.85";
		m_sM10FrequencyValuesDecimal[4] = "865.90";
		m_sM10FrequencyValuesDecimal[5] = "865.95";
		m_sM10FrequencyValuesDecimal[6] = "866.00";
		m_sM10FrequencyValuesDecimal[7] = "866.05";
		m_sM10FrequencyValuesDecimal[8] = "866.10";
		m_sM10FrequencyValuesDecimal[9] = "866.15";

		// Slots 10 to 19 run from 865.70 + 0.50 = 866.20 to 866.65. Slot 16, "866.50", is the
		// first half-unit value after slot 6.
		m_sM10FrequencyValuesDecimal[10] = "866.20";
		m_sM10FrequencyValuesDecimal[11] = "866.25";
		m_sM10FrequencyValuesDecimal[12] = "866.30";
		m_sM10FrequencyValuesDecimal[13] = "866.35";
		m_sM10FrequencyValuesDecimal[14] = "866.40";
		m_sM10FrequencyValuesDecimal[15] = "866.45";
		m_sM10FrequencyValuesDecimal[16] = "866.50";
		m_sM10FrequencyValuesDecimal[17] = "866.55";
		m_sM10FrequencyValuesDecimal[18] = "866.60";
		m_sM10FrequencyValuesDecimal[19] = "866.65";

		// Slot 26 holds 865.70 + 1.30 = "867.00", the second whole number. A whole number n sits
		// at slot 6 + 20 × (n − 866), which here is 6 + 20 × 1 = 26.
		m_sM10FrequencyValuesDecimal[20] = "866.70";
		m_sM10FrequencyValuesDecimal[21] = "866.75";
		m_sM10FrequencyValuesDecimal[22] = "866.80";
		m_sM10FrequencyValuesDecimal[23] = "866.85";
		m_sM10FrequencyValuesDecimal[24] = "866.90";
		m_sM10FrequencyValuesDecimal[25] = "866.95";
		m_sM10FrequencyValuesDecimal[26] = "867.00";
		m_sM10FrequencyValuesDecimal[27] = "867.05";
		m_sM10FrequencyValuesDecimal[28] = "867.10";
		m_sM10FrequencyValuesDecimal[29] = "867.15";

		m_sM10FrequencyValuesDecimal[30] = "867.20";
		m_sM10FrequencyValuesDecimal[31] = "867.25";
		m_sM10FrequencyValuesDecimal[32] = "867.30";
		m_sM10FrequencyValuesDecimal[33] = "867.35";
		m_sM10FrequencyValuesDecimal[34] = "867.40";
		m_sM10FrequencyValuesDecimal[35] = "867.45";
		m_sM10FrequencyValuesDecimal[36] = "867.50";
		m_sM10FrequencyValuesDecimal[37] = "867.55";
		m_sM10FrequencyValuesDecimal[38] = "867.60";
		m_sM10FrequencyValuesDecimal[39] = "867.65";

		m_sM10FrequencyValuesDecimal[40] = "867.70";
		m_sM10FrequencyValuesDecimal[41] = "867.75";
		m_sM10FrequencyValuesDecimal[42] = "867.80";
		m_sM10FrequencyValuesDecimal[43] = "867.85";
		m_sM10FrequencyValuesDecimal[44] = "867.90";
		m_sM10FrequencyValuesDecimal[45] = "867.95";
		m_sM10FrequencyValuesDecimal[46] = "868.00";
		m_sM10FrequencyValuesDecimal[47] = "868.05";
		m_sM10FrequencyValuesDecimal[48] = "868.10";
		m_sM10FrequencyValuesDecimal[49] = "868.15";

		// Slot 50 holds 865.70 + 2.50 = "868.20". Every slot that is 50 past a multiple of 100
		// ends in ".20", because 0.70 + 0.50 = 1.20.
		m_sM10FrequencyValuesDecimal[50] = "868.20";
		m_sM10FrequencyValuesDecimal[51] = "868.25";
		m_sM10FrequencyValuesDecimal[52] = "868.30";
		m_sM10FrequencyValuesDecimal[53] = "868.35";
		m_sM10FrequencyValuesDecimal[54] = "868.40";
		m_sM10FrequencyValuesDecimal[55] = "868.45";
		m_sM10FrequencyValuesDecimal[56] = "868.50";
		m_sM10FrequencyValuesDecimal[57] = "868.55";
		m_sM10FrequencyValuesDecimal[58] = "868.60";
		m_sM10FrequencyValuesDecimal[59] = "868.65";

		m_sM10FrequencyValuesDecimal[60] = "868.70";
		m_sM10FrequencyValuesDecimal[61] = "868.75";
		m_sM10FrequencyValuesDecimal[62] = "868.80";
		m_sM10FrequencyValuesDecimal[63] = "868.85";
		m_sM10FrequencyValuesDecimal[64] = "868.90";
		m_sM10FrequencyValuesDecimal[65] = "868.95";
		m_sM10FrequencyValuesDecimal[66] = "869.00";
		m_sM10FrequencyValuesDecimal[67] = "869.05";
		m_sM10FrequencyValuesDecimal[68] = "869.10";
		m_sM10FrequencyValuesDecimal[69] = "869.15";

		m_sM10FrequencyValuesDecimal[70] = "869.20";
		m_sM10FrequencyValuesDecimal[71] = "869.25";
		m_sM10FrequencyValuesDecimal[72] = "869.30";
		m_sM10FrequencyValuesDecimal[73] = "869.35";
		m_sM10FrequencyValuesDecimal[74] = "869.40";
		m_sM10FrequencyValuesDecimal[75] = "869.45";
		m_sM10FrequencyValuesDecimal[76] = "869.50";
		m_sM10FrequencyValuesDecimal[77] = "869.55";
		m_sM10FrequencyValuesDecimal[78] = "869.60";
		m_sM10FrequencyValuesDecimal[79] = "869.65";

		m_sM10FrequencyValuesDecimal[80] = "869.70";
		m_sM10FrequencyValuesDecimal[81] = "869.75";
		m_sM10FrequencyValuesDecimal[82] = "869.80";
		m_sM10FrequencyValuesDecimal[83] = "869.85";
		m_sM10FrequencyValuesDecimal[84] = "869.90";
		m_sM10FrequencyValuesDecimal[85] = "869.95";
		m_sM10FrequencyValuesDecimal[86] = "870.00";
		m_sM10FrequencyValuesDecimal[87] = "870.05";
		m_sM10FrequencyValuesDecimal[88] = "870.10";
		m_sM10FrequencyValuesDecimal[89] = "870.15";

		m_sM10FrequencyValuesDecimal[90] = "870.20";
		m_sM10FrequencyValuesDecimal[91] = "870.25";
		m_sM10FrequencyValuesDecimal[92] = "870.30";
		m_sM10FrequencyValuesDecimal[93] = "870.35";
		m_sM10FrequencyValuesDecimal[94] = "870.40";
		m_sM10FrequencyValuesDecimal[95] = "870.45";
		m_sM10FrequencyValuesDecimal[96] = "870.50";
		m_sM10FrequencyValuesDecimal[97] = "870.55";
		m_sM10FrequencyValuesDecimal[98] = "870.60";
		m_sM10FrequencyValuesDecimal[99] = "870.65";

		// Slot 100 holds 865.70 + 5.00 = "870.70". Every hundred slots adds 5.00, so slot 100 × k
		// holds 865.70 + 5k, always ending in ".70".
		m_sM10FrequencyValuesDecimal[100] = "870.70";
		m_sM10FrequencyValuesDecimal[101] = "870.75";
		m_sM10FrequencyValuesDecimal[102] = "870.80";
		m_sM10FrequencyValuesDecimal[103] = "870.85";
		m_sM10FrequencyValuesDecimal[104] = "870.90";
		m_sM10FrequencyValuesDecimal[105] = "870.95";
		m_sM10FrequencyValuesDecimal[106] = "871.00";
		m_sM10FrequencyValuesDecimal[107] = "871.05";
		m_sM10FrequencyValuesDecimal[108] = "871.10";
		m_sM10FrequencyValuesDecimal[109] = "871.15";

		m_sM10FrequencyValuesDecimal[110] = "871.20";
		m_sM10FrequencyValuesDecimal[111] = "871.25";
		m_sM10FrequencyValuesDecimal[112] = "871.30";
		m_sM10FrequencyValuesDecimal[113] = "871.35";
		m_sM10FrequencyValuesDecimal[114] = "871.40";
		m_sM10FrequencyValuesDecimal[115] = "871.45";
		m_sM10FrequencyValuesDecimal[116] = "871.50";
		m_sM10FrequencyValuesDecimal[117] = "871.55";
		m_sM10FrequencyValuesDecimal[118] = "871.60";
		m_sM10FrequencyValuesDecimal[119] = "871.65";

		m_sM10FrequencyValuesDecimal[120] = "871.70";
		m_sM10FrequencyValuesDecimal[121] = "871.75";
		m_sM10FrequencyValuesDecimal[122] = "871.80";
		m_sM10FrequencyValuesDecimal[123] = "871.85";
		m_sM10FrequencyValuesDecimal[124] = "871.90";
		m_sM10FrequencyValuesDecimal[125] = "871.95";
		m_sM10FrequencyValuesDecimal[126] = "872.00";
		m_sM10FrequencyValuesDecimal[127] = "872.05";
		m_sM10FrequencyValuesDecimal[128] = "872.10";
		m_sM10FrequencyValuesDecimal[129] = "872.15";

		m_sM10FrequencyValuesDecimal[130] = "872.20";
		m_sM10FrequencyValuesDecimal[131] = "872.25";
		m_sM10FrequencyValuesDecimal[132] = "872.30";
		m_sM10FrequencyValuesDecimal[133] = "872.35";
		m_sM10FrequencyValuesDecimal[134] = "872.40";
		m_sM10FrequencyValuesDecimal[135] = "872.45";
		m_sM10FrequencyValuesDecimal[136] = "872.50";
		m_sM10FrequencyValuesDecimal[137] = "872.55";
		m_sM10FrequencyValuesDecimal[138] = "872.60";
		m_sM10FrequencyValuesDecimal[139] = "872.65";

		m_sM10FrequencyValuesDecimal[140] = "872.70";
		m_sM10FrequencyValuesDecimal[141] = "872.75";
		m_sM10FrequencyValuesDecimal[142] = "872.80";
		m_sM10FrequencyValuesDecimal[143] = "872.85";
		m_sM10FrequencyValuesDecimal[144] = "872.90";
		m_sM10FrequencyValuesDecimal[145] = "872.95";
		m_sM10FrequencyValuesDecimal[146] = "873.00";
		m_sM10FrequencyValuesDecimal[147] = "873.05";
		m_sM10FrequencyValuesDecimal[148] = "873.10";
		m_sM10FrequencyValuesDecimal[149] = "873.15";

		// Slot 150 holds 865.70 + 7.50 = "873.20". Going back, (873.20 − 865.70) × 20 = 7.50 × 20
		// = 150.
		m_sM10FrequencyValuesDecimal[150] = "873.20";
		m_sM10FrequencyValuesDecimal[151] = "873.25";
		m_sM10FrequencyValuesDecimal[152] = "873.30";
		m_sM10FrequencyValuesDecimal[153] = "873.35";
		m_sM10FrequencyValuesDecimal[154] = "873.40";
		m_sM10FrequencyValuesDecimal[155] = "873.45";
		m_sM10FrequencyValuesDecimal[156] = "873.50";
		m_sM10FrequencyValuesDecimal[157] = "873.55";
		m_sM10FrequencyValuesDecimal[158] = "873.60";
		m_sM10FrequencyValuesDecimal[159] = "873.65";

		m_sM10FrequencyValuesDecimal[160] = "873.70";
		m_sM10FrequencyValuesDecimal[161] = "873.75";
		m_sM10FrequencyValuesDecimal[162] = "873.80";
		m_sM10FrequencyValuesDecimal[163] = "873.85";
		m_sM10FrequencyValuesDecimal[164] = "873.90";
		m_sM10FrequencyValuesDecimal[165] = "873.95";
		m_sM10FrequencyValuesDecimal[166] = "874.00";
		m_sM10FrequencyValuesDecimal[167] = "874.05";
		m_sM10FrequencyValuesDecimal[168] = "874.10";
		m_sM10FrequencyValuesDecimal[169] = "874.15";

		m_sM10FrequencyValuesDecimal[170] = "874.20";
		m_sM10FrequencyValuesDecimal[171] = "874.25";
		m_sM10FrequencyValuesDecimal[172] = "874.30";
		m_sM10FrequencyValuesDecimal[173] = "874.35";
		m_sM10FrequencyValuesDecimal[174] = "874.40";
		m_sM10FrequencyValuesDecimal[175] = "874.45";
		m_sM10FrequencyValuesDecimal[176] = "874.50";
		m_sM10FrequencyValuesDecimal[177] = "874.55";
		m_sM10FrequencyValuesDecimal[178] = "874.60";
		m_sM10FrequencyValuesDecimal[179] = "874.65";

		m_sM10FrequencyValuesDecimal[180] = "874.70";
		m_sM10FrequencyValuesDecimal[181] = "874.75";
		m_sM10FrequencyValuesDecimal[182] = "874.80";
		m_sM10FrequencyValuesDecimal[183] = "874.85";
		m_sM10FrequencyValuesDecimal[184] = "874.90";
		m_sM10FrequencyValuesDecimal[185] = "874.95";
		m_sM10FrequencyValuesDecimal[186] = "875.00";
		m_sM10FrequencyValuesDecimal[187] = "875.05";
		m_sM10FrequencyValuesDecimal[188] = "875.10";
		m_sM10FrequencyValuesDecimal[189] = "875.15";

		m_sM10FrequencyValuesDecimal[190] = "875.20";
		m_sM10FrequencyValuesDecimal[191] = "875.25";
		m_sM10FrequencyValuesDecimal[192] = "875.30";
		m_sM10FrequencyValuesDecimal[193] = "875.35";
		m_sM10FrequencyValuesDecimal[194] = "875.40";
		m_sM10FrequencyValuesDecimal[195] = "875.45";
		m_sM10FrequencyValuesDecimal[196] = "875.50";
		m_sM10FrequencyValuesDecimal[197] = "875.55";
		m_sM10FrequencyValuesDecimal[198] = "875.60";
		m_sM10FrequencyValuesDecimal[199] = "875.65";

		// Slot 200 holds 865.70 + 10.00 = "875.70". The last digit alternates between 0 and 5:
		// even slots end in 0 and odd slots end in 5, as slot 201, "875.75", shows.
		m_sM10FrequencyValuesDecimal[200] = "875.70";
		m_sM10FrequencyValuesDecimal[201] = "875.75";
		m_sM10FrequencyValuesDecimal[202] = "875.80";
		m_sM10FrequencyValuesDecimal[203] = "875.85";
		m_sM10FrequencyValuesDecimal[204] = "875.90";
		m_sM10FrequencyValuesDecimal[205] = "875.95";
		m_sM10FrequencyValuesDecimal[206] = "876.00";
		m_sM10FrequencyValuesDecimal[207] = "876.05";
		m_sM10FrequencyValuesDecimal[208] = "876.10";
		m_sM10FrequencyValuesDecimal[209] = "876.15";

		m_sM10FrequencyValuesDecimal[210] = "876.20";
		m_sM10FrequencyValuesDecimal[211] = "876.25";
		m_sM10FrequencyValuesDecimal[212] = "876.30";
		m_sM10FrequencyValuesDecimal[213] = "876.35";
		m_sM10FrequencyValuesDecimal[214] = "876.40";
		m_sM10FrequencyValuesDecimal[215] = "876.45";
		m_sM10FrequencyValuesDecimal[216] = "876.50";
		m_sM10FrequencyValuesDecimal[217] = "876.55";
		m_sM10FrequencyValuesDecimal[218] = "876.60";
		m_sM10FrequencyValuesDecimal[219] = "876.65";

		m_sM10FrequencyValuesDecimal[220] = "876.70";
		m_sM10FrequencyValuesDecimal[221] = "876.75";
		m_sM10FrequencyValuesDecimal[222] = "876.80";
		m_sM10FrequencyValuesDecimal[223] = "876.85";
		m_sM10FrequencyValuesDecimal[224] = "876.90";
		m_sM10FrequencyValuesDecimal[225] = "876.95";
		m_sM10FrequencyValuesDecimal[226] = "877.00";
		m_sM10FrequencyValuesDecimal[227] = "877.05";
		m_sM10FrequencyValuesDecimal[228] = "877.10";
		m_sM10FrequencyValuesDecimal[229] = "877.15";

		m_sM10FrequencyValuesDecimal[230] = "877.20";
		m_sM10FrequencyValuesDecimal[231] = "877.25";
		m_sM10FrequencyValuesDecimal[232] = "877.30";
		m_sM10FrequencyValuesDecimal[233] = "877.35";
		m_sM10FrequencyValuesDecimal[234] = "877.40";
		m_sM10FrequencyValuesDecimal[235] = "877.45";
		m_sM10FrequencyValuesDecimal[236] = "877.50";
		m_sM10FrequencyValuesDecimal[237] = "877.55";
		m_sM10FrequencyValuesDecimal[238] = "877.60";
		m_sM10FrequencyValuesDecimal[239] = "877.65";

		m_sM10FrequencyValuesDecimal[240] = "877.70";
		m_sM10FrequencyValuesDecimal[241] = "877.75";
		m_sM10FrequencyValuesDecimal[242] = "877.80";
		m_sM10FrequencyValuesDecimal[243] = "877.85";
		m_sM10FrequencyValuesDecimal[244] = "877.90";
		m_sM10FrequencyValuesDecimal[245] = "877.95";
		m_sM10FrequencyValuesDecimal[246] = "878.00";
		m_sM10FrequencyValuesDecimal[247] = "878.05";
		m_sM10FrequencyValuesDecimal[248] = "878.10";
		m_sM10FrequencyValuesDecimal[249] = "878.15";

		// Slot 250 holds 865.70 + 12.50 = "878.20"; 250 slots lie below it, and 1806 − 250 = 1556
		// lie above it.
		m_sM10FrequencyValuesDecimal[250] = "878.20";
		m_sM10FrequencyValuesDecimal[251] = "878.25";
		m_sM10FrequencyValuesDecimal[252] = "878.30";
		m_sM10FrequencyValuesDecimal[253] = "878.35";
		m_sM10FrequencyValuesDecimal[254] = "878.40";
		m_sM10FrequencyValuesDecimal[255] = "878.45";
		m_sM10FrequencyValuesDecimal[256] = "878.50";
		m_sM10FrequencyValuesDecimal[257] = "878.55";
		m_sM10FrequencyValuesDecimal[258] = "878.60";
		m_sM10FrequencyValuesDecimal[259] = "878.65";

		m_sM10FrequencyValuesDecimal[260] = "878.70";
		m_sM10FrequencyValuesDecimal[261] = "878.75";
		m_sM10FrequencyValuesDecimal[262] = "878.80";
		m_sM10FrequencyValuesDecimal[263] = "878.85";
		m_sM10FrequencyValuesDecimal[264] = "878.90";
		m_sM10FrequencyValuesDecimal[265] = "878.95";
		m_sM10FrequencyValuesDecimal[266] = "879.00";
		m_sM10FrequencyValuesDecimal[267] = "879.05";
		m_sM10FrequencyValuesDecimal[268] = "879.10";
		m_sM10FrequencyValuesDecimal[269] = "879.15";

		m_sM10FrequencyValuesDecimal[270] = "879.20";
		m_sM10FrequencyValuesDecimal[271] = "879.25";
		m_sM10FrequencyValuesDecimal[272] = "879.30";
		m_sM10FrequencyValuesDecimal[273] = "879.35";
		m_sM10FrequencyValuesDecimal[274] = "879.40";
		m_sM10FrequencyValuesDecimal[275] = "879.45";
		m_sM10FrequencyValuesDecimal[276] = "879.50";
		m_sM10FrequencyValuesDecimal[277] = "879.55";
		m_sM10FrequencyValuesDecimal[278] = "879.60";
		m_sM10FrequencyValuesDecimal[279] = "879.65";

		m_sM10FrequencyValuesDecimal[280] = "879.70";
		m_sM10FrequencyValuesDecimal[281] = "879.75";
		m_sM10FrequencyValuesDecimal[282] = "879.80";
		m_sM10FrequencyValuesDecimal[283] = "879.85";
		m_sM10FrequencyValuesDecimal[284] = "879.90";
		m_sM10FrequencyValuesDecimal[285] = "879.95";
		m_sM10FrequencyValuesDecimal[286] = "880.00";
		m_sM10FrequencyValuesDecimal[287] = "880.05";
		m_sM10FrequencyValuesDecimal[288] = "880.10";
		m_sM10FrequencyValuesDecimal[289] = "880.15";

		m_sM10FrequencyValuesDecimal[290] = "880.20";
		m_sM10FrequencyValuesDecimal[291] = "880.25";
		m_sM10FrequencyValuesDecimal[292] = "880.30";
		m_sM10FrequencyValuesDecimal[293] = "880.35";
		m_sM10FrequencyValuesDecimal[294] = "880.40";
		m_sM10FrequencyValuesDecimal[295] = "880.45";
		m_sM10FrequencyValuesDecimal[296] = "880.50";
		m_sM10FrequencyValuesDecimal[297] = "880.55";
		m_sM10FrequencyValuesDecimal[298] = "880.60";
		m_sM10FrequencyValuesDecimal[299] = "880.65";

		// Slot 300 holds "880.70". Only multiples of 0.05 appear, so a value such as 880.72 has no
		// slot. To find the nearest slot, round (f − 865.70) × 20 to a whole number: 15.02 × 20 =
		// 300.4 rounds to 300, "880.70".
		m_sM10FrequencyValuesDecimal[300] = "880.70";
		m_sM10FrequencyValuesDecimal[301] = "880.75";
		m_sM10FrequencyValuesDecimal[302] = "880.80";
		m_sM10FrequencyValuesDecimal[303] = "880.85";
		m_sM10FrequencyValuesDecimal[304] = "880.90";
		m_sM10FrequencyValuesDecimal[305] = "880.95";
		m_sM10FrequencyValuesDecimal[306] = "881.00";
		m_sM10FrequencyValuesDecimal[307] = "881.05";
		m_sM10FrequencyValuesDecimal[308] = "881.10";
		m_sM10FrequencyValuesDecimal[309] = "881.15";

		m_sM10FrequencyValuesDecimal[310] = "881.20";
		m_sM10FrequencyValuesDecimal[311] = "881.25";
		m_sM10FrequencyValuesDecimal[312] = "881.30";
		m_sM10FrequencyValuesDecimal[313] = "881.35";
		m_sM10FrequencyValuesDecimal[314] = "881.40";
		m_sM10FrequencyValuesDecimal[315] = "881.45";
		m_sM10FrequencyValuesDecimal[316] = "881.50";
		m_sM10FrequencyValuesDecimal[317] = "881.55";
		m_sM10FrequencyValuesDecimal[318] = "881.60";
		m_sM10FrequencyValuesDecimal[319] = "881.65";

		m_sM10FrequencyValuesDecimal[320] = "881.70";
		m_sM10FrequencyValuesDecimal[321] = "881.75";
		m_sM10FrequencyValuesDecimal[322] = "881.80";
		m_sM10FrequencyValuesDecimal[323] = "881.85";
		m_sM10FrequencyValuesDecimal[324] = "881.90";
		m_sM10FrequencyValuesDecimal[325] = "881.95";
		m_sM10FrequencyValuesDecimal[326] = "882.00";
		m_sM10FrequencyValuesDecimal[327] = "882.05";
		m_sM10FrequencyValuesDecimal[328] = "882.10";
		m_sM10FrequencyValuesDecimal[329] = "882.15";

		m_sM10FrequencyValuesDecimal[330] = "882.20";
		m_sM10FrequencyValuesDecimal[331] = "882.25";
		m_sM10FrequencyValuesDecimal[332] = "882.30";
		m_sM10FrequencyValuesDecimal[333] = "882.35";
		m_sM10FrequencyValuesDecimal[334] = "882.40";
		m_sM10FrequencyValuesDecimal[335] = "882.45";
		m_sM10FrequencyValuesDecimal[336] = "882.50";
		m_sM10FrequencyValuesDecimal[337] = "882.55";
		m_sM10FrequencyValuesDecimal[338] = "882.60";
		m_sM10FrequencyValuesDecimal[339] = "882.65";

		m_sM10FrequencyValuesDecimal[340] = "882.70";
		m_sM10FrequencyValuesDecimal[341] = "882.75";
		m_sM10FrequencyValuesDecimal[342] = "882.80";
		m_sM10FrequencyValuesDecimal[343] = "882.85";
		m_sM10FrequencyValuesDecimal[344] = "882.90";
		m_sM10FrequencyValuesDecimal[345] = "882.95";
		m_sM10FrequencyValuesDecimal[346] = "883.00";
		m_sM10FrequencyValuesDecimal[347] = "883.05";
		m_sM10FrequencyValuesDecimal[348] = "883.10";
		m_sM10FrequencyValuesDecimal[349] = "883.15";

		// Slot 350 holds 865.70 + 17.50 = "883.20". Slot 350 is even, and as expected its text
		// ends in 0.
		m_sM10FrequencyValuesDecimal[350] = "883.20";
		m_sM10FrequencyValuesDecimal[351] = "883.25";
		m_sM10FrequencyValuesDecimal[352] = "883.30";
		m_sM10FrequencyValuesDecimal[353] = "883.35";
		m_sM10FrequencyValuesDecimal[354] = "883.40";
		m_sM10FrequencyValuesDecimal[355] = "883.45";
		m_sM10FrequencyValuesDecimal[356] = "883.50";
		m_sM10FrequencyValuesDecimal[357] = "883.55";
		m_sM10FrequencyValuesDecimal[358] = "883.60";
		m_sM10FrequencyValuesDecimal[359] = "883.65";

		m_sM10FrequencyValuesDecimal[360] = "883.70";
		m_sM10FrequencyValuesDecimal[361] = "883.75";
		m_sM10FrequencyValuesDecimal[362] = "883.80";
		m_sM10FrequencyValuesDecimal[363] = "883.85";
		m_sM10FrequencyValuesDecimal[364] = "883.90";
		m_sM10FrequencyValuesDecimal[365] = "883.95";
		m_sM10FrequencyValuesDecimal[366] = "884.00";
		m_sM10FrequencyValuesDecimal[367] = "884.05";
		m_sM10FrequencyValuesDecimal[368] = "884.10";
		m_sM10FrequencyValuesDecimal[369] = "884.15";

		m_sM10FrequencyValuesDecimal[370] = "884.20";
		m_sM10FrequencyValuesDecimal[371] = "884.25";
		m_sM10FrequencyValuesDecimal[372] = "884.30";
		m_sM10FrequencyValuesDecimal[373] = "884.35";
		m_sM10FrequencyValuesDecimal[374] = "884.40";
		m_sM10FrequencyValuesDecimal[375] = "884.45";
		m_sM10FrequencyValuesDecimal[376] = "884.50";
		m_sM10FrequencyValuesDecimal[377] = "884.55";
		m_sM10FrequencyValuesDecimal[378] = "884.60";
		m_sM10FrequencyValuesDecimal[379] = "884.65";

		m_sM10FrequencyValuesDecimal[380] = "884.70";
		m_sM10FrequencyValuesDecimal[381] = "884.75";
		m_sM10FrequencyValuesDecimal[382] = "884.80";
		m_sM10FrequencyValuesDecimal[383] = "884.85";
		m_sM10FrequencyValuesDecimal[384] = "884.90";
		m_sM10FrequencyValuesDecimal[385] = "884.95";
		m_sM10FrequencyValuesDecimal[386] = "885.00";
		m_sM10FrequencyValuesDecimal[387] = "885.05";
		m_sM10FrequencyValuesDecimal[388] = "885.10";
		m_sM10FrequencyValuesDecimal[389] = "885.15";

		m_sM10FrequencyValuesDecimal[390] = "885.20";
		m_sM10FrequencyValuesDecimal[391] = "885.25";
		m_sM10FrequencyValuesDecimal[392] = "885.30";
		m_sM10FrequencyValuesDecimal[393] = "885.35";
		m_sM10FrequencyValuesDecimal[394] = "885.40";
		m_sM10FrequencyValuesDecimal[395] = "885.45";
		m_sM10FrequencyValuesDecimal[396] = "885.50";
		m_sM10FrequencyValuesDecimal[397] = "885.55";
		m_sM10FrequencyValuesDecimal[398] = "885.60";
		m_sM10FrequencyValuesDecimal[399] = "885.65";

		// Slot 400 holds "885.70". If this table is built in a loop from a double, 865.70 + 0.05 ×
		// i, a value can land a tiny amount off, because neither 865.70 nor 0.05 has an exact
		// binary form. Formatting with two fixed decimals gives back the exact text, and counting
		// in hundredths with integers, 86570 + 5 × i, avoids the drift entirely.
		m_sM10FrequencyValuesDecimal[400] = "885.70";
		m_sM10FrequencyValuesDecimal[401] = "885.75";
		m_sM10FrequencyValuesDecimal[402] = "885.80";
		m_sM10FrequencyValuesDecimal[403] = "885.85";
		m_sM10FrequencyValuesDecimal[404] = "885.90";
		m_sM10FrequencyValuesDecimal[405] = "885.95";
		m_sM10FrequencyValuesDecimal[406] = "886.00";
		m_sM10FrequencyValuesDecimal[407] = "886.05";
		m_sM10FrequencyValuesDecimal[408] = "886.10";
		m_sM10FrequencyValuesDecimal[409] = "886.15";

		m_sM10FrequencyValuesDecimal[410] = "886.20";
		m_sM10FrequencyValuesDecimal[411] = "886.25";
		m_sM10FrequencyValuesDecimal[412] = "886.30";
		m_sM10FrequencyValuesDecimal[413] = "886.35";
		m_sM10FrequencyValuesDecimal[414] = "886.40";
		m_sM10FrequencyValuesDecimal[415] = "886.45";
		m_sM10FrequencyValuesDecimal[416] = "886.50";
		m_sM10FrequencyValuesDecimal[417] = "886.55";
		m_sM10FrequencyValuesDecimal[418] = "886.60";
		m_sM10FrequencyValuesDecimal[419] = "886.65";

		m_sM10FrequencyValuesDecimal[420] = "886.70";
		m_sM10FrequencyValuesDecimal[421] = "886.75";
		m_sM10FrequencyValuesDecimal[422] = "886.80";
		m_sM10FrequencyValuesDecimal[423] = "886.85";
		m_sM10FrequencyValuesDecimal[424] = "886.90";
		m_sM10FrequencyValuesDecimal[425] = "886.95";
		m_sM10FrequencyValuesDecimal[426] = "887.00";
		m_sM10FrequencyValuesDecimal[427] = "887.05";
		m_sM10FrequencyValuesDecimal[428] = "887.10";
		m_sM10FrequencyValuesDecimal[429] = "887.15";

		m_sM10FrequencyValuesDecimal[430] = "887.20";
		m_sM10FrequencyValuesDecimal[431] = "887.25";
		m_sM10FrequencyValuesDecimal[432] = "887.30";
		m_sM10FrequencyValuesDecimal[433] = "887.35";
		m_sM10FrequencyValuesDecimal[434] = "887.40";
		m_sM10FrequencyValuesDecimal[435] = "887.45";
		m_sM10FrequencyValuesDecimal[436] = "887.50";
		m_sM10FrequencyValuesDecimal[437] = "887.55";
		m_sM10FrequencyValuesDecimal[438] = "887.60";
		m_sM10FrequencyValuesDecimal[439] = "887.65";

		m_sM10FrequencyValuesDecimal[440] = "887.70";
		m_sM10FrequencyValuesDecimal[441] = "887.75";
		m_sM10FrequencyValuesDecimal[442] = "887.80";
		m_sM10FrequencyValuesDecimal[443] = "887.85";
		m_sM10FrequencyValuesDecimal[444] = "887.90";
		m_sM10FrequencyValuesDecimal[445] = "887.95";
		m_sM10FrequencyValuesDecimal[446] = "888.00";
		m_sM10FrequencyValuesDecimal[447] = "888.05";
		m_sM10FrequencyValuesDecimal[448] = "888.10";
		m_sM10FrequencyValuesDecimal[449] = "888.15";

		// Slot 450 holds "888.20", and the whole number 888.00 sits four slots earlier, at 6 + 20
		// × 22 = 446.
		m_sM10FrequencyValuesDecimal[450] = "888.20";
		m_sM10FrequencyValuesDecimal[451] = "888.25";
		m_sM10FrequencyValuesDecimal[452] = "888.30";
		m_sM10FrequencyValuesDecimal[453] = "888.35";
		m_sM10FrequencyValuesDecimal[454] = "888.40";
		m_sM10FrequencyValuesDecimal[455] = "888.45";
		m_sM10FrequencyValuesDecimal[456] = "888.50";
		m_sM10FrequencyValuesDecimal[457] = "888.55";
		m_sM10FrequencyValuesDecimal[458] = "888.60";
		m_sM10FrequencyValuesDecimal[459] = "888.65";

		m_sM10FrequencyValuesDecimal[460] = "888.70";
		m_sM10FrequencyValuesDecimal[461] = "888.75";
		m_sM10FrequencyValuesDecimal[462] = "888.80";
		m_sM10FrequencyValuesDecimal[463] = "888.85";
		m_sM10FrequencyValuesDecimal[464] = "888.90";
		m_sM10FrequencyValuesDecimal[465] = "888.95";
		m_sM10FrequencyValuesDecimal[466] = "889.00";
		m_sM10FrequencyValuesDecimal[467] = "889.05";
		m_sM10FrequencyValuesDecimal[468] = "889.10";
		m_sM10FrequencyValuesDecimal[469] = "889.15";

		m_sM10FrequencyValuesDecimal[470] = "889.20";
		m_sM10FrequencyValuesDecimal[471] = "889.25";
		m_sM10FrequencyValuesDecimal[472] = "889.30";
		m_sM10FrequencyValuesDecimal[473] = "889.35";
		m_sM10FrequencyValuesDecimal[474] = "889.40";
		m_sM10FrequencyValuesDecimal[475] = "889.45";
		m_sM10FrequencyValuesDecimal[476] = "889.50";
		m_sM10FrequencyValuesDecimal[477] = "889.55";
		m_sM10FrequencyValuesDecimal[478] = "889.60";
		m_sM10FrequencyValuesDecimal[479] = "889.65";

		m_sM10FrequencyValuesDecimal[480] = "889.70";
		m_sM10FrequencyValuesDecimal[481] = "889.75";
		m_sM10FrequencyValuesDecimal[482] = "889.80";
		m_sM10FrequencyValuesDecimal[483] = "889.85";
		m_sM10FrequencyValuesDecimal[484] = "889.90";
		m_sM10FrequencyValuesDecimal[485] = "889.95";
		m_sM10FrequencyValuesDecimal[486] = "890.00";
		m_sM10FrequencyValuesDecimal[487] = "890.05";
		m_sM10FrequencyValuesDecimal[488] = "890.10";
		m_sM10FrequencyValuesDecimal[489] = "890.15";

		m_sM10FrequencyValuesDecimal[490] = "890.20";
		m_sM10FrequencyValuesDecimal[491] = "890.25";
		m_sM10FrequencyValuesDecimal[492] = "890.30";
		m_sM10FrequencyValuesDecimal[493] = "890.35";
		m_sM10FrequencyValuesDecimal[494] = "890.40";
		m_sM10FrequencyValuesDecimal[495] = "890.45";
		m_sM10FrequencyValuesDecimal[496] = "890.50";
		m_sM10FrequencyValuesDecimal[497] = "890.55";
		m_sM10FrequencyValuesDecimal[498] = "890.60";
		m_sM10FrequencyValuesDecimal[499] = "890.65";

		// Slot 500 holds 865.70 + 25.00 = "890.70", and the whole number 890.00 sits at 6 + 20 ×
		// 24 = 486.
		m_sM10FrequencyValuesDecimal[500] = "890.70";
		m_sM10FrequencyValuesDecimal[501] = "890.75";
		m_sM10FrequencyValuesDecimal[502] = "890.80";
		m_sM10FrequencyValuesDecimal[503] = "890.85";
		m_sM10FrequencyValuesDecimal[504] = "890.90";
		m_sM10FrequencyValuesDecimal[505] = "890.95";
		m_sM10FrequencyValuesDecimal[506] = "891.00";
		m_sM10FrequencyValuesDecimal[507] = "891.05";
		m_sM10FrequencyValuesDecimal[508] = "891.10";
		m_sM10FrequencyValuesDecimal[509] = "891.15";

		m_sM10FrequencyValuesDecimal[510] = "891.20";
		m_sM10FrequencyValuesDecimal[511] = "891.25";
		m_sM10FrequencyValuesDecimal[512] = "891.30";
		m_sM10FrequencyValuesDecimal[513] = "891.35";
		m_sM10FrequencyValuesDecimal[514] = "891.40";
		m_sM10FrequencyValuesDecimal[515] = "891.45";
		m_sM10FrequencyValuesDecimal[516] = "891.50";
		m_sM10FrequencyValuesDecimal[517] = "891.55";
		m_sM10FrequencyValuesDecimal[518] = "891.60";
		m_sM10FrequencyValuesDecimal[519] = "891.65";

		m_sM10FrequencyValuesDecimal[520] = "891.70";
		m_sM10FrequencyValuesDecimal[521] = "891.75";
		m_sM10FrequencyValuesDecimal[522] = "891.80";
		m_sM10FrequencyValuesDecimal[523] = "891.85";
		m_sM10FrequencyValuesDecimal[524] = "891.90";
		m_sM10FrequencyValuesDecimal[525] = "891.95";
		m_sM10FrequencyValuesDecimal[526] = "892.00";
		m_sM10FrequencyValuesDecimal[527] = "892.05";
		m_sM10FrequencyValuesDecimal[528] = "892.10";
		m_sM10FrequencyValuesDecimal[529] = "892.15";

		m_sM10FrequencyValuesDecimal[530] = "892.20";
		m_sM10FrequencyValuesDecimal[531] = "892.25";
		m_sM10FrequencyValuesDecimal[532] = "892.30";
		m_sM10FrequencyValuesDecimal[533] = "892.35";
		m_sM10FrequencyValuesDecimal[534] = "892.40";
		m_sM10FrequencyValuesDecimal[535] = "892.45";
		m_sM10FrequencyValuesDecimal[536] = "892.50";
		m_sM10FrequencyValuesDecimal[537] = "892.55";
		m_sM10FrequencyValuesDecimal[538] = "892.60";
		m_sM10FrequencyValuesDecimal[539] = "892.65";

		m_sM10FrequencyValuesDecimal[540] = "892.70";
		m_sM10FrequencyValuesDecimal[541] = "892.75";
		m_sM10FrequencyValuesDecimal[542] = "892.80";
		m_sM10FrequencyValuesDecimal[543] = "892.85";
		m_sM10FrequencyValuesDecimal[544] = "892.90";
		m_sM10FrequencyValuesDecimal[545] = "892.95";
		m_sM10FrequencyValuesDecimal[546] = "893.00";
		m_sM10FrequencyValuesDecimal[547] = "893.05";
		m_sM10FrequencyValuesDecimal[548] = "893.10";
		m_sM10FrequencyValuesDecimal[549] = "893.15";

		// Slot 550 holds 865.70 + 27.50 = "893.20"; counting in hundredths, 86570 + 5 × 550 =
		// 89320.
		m_sM10FrequencyValuesDecimal[550] = "893.20";
		m_sM10FrequencyValuesDecimal[551] = "893.25";
		m_sM10FrequencyValuesDecimal[552] = "893.30";
		m_sM10FrequencyValuesDecimal[553] = "893.35";
		m_sM10FrequencyValuesDecimal[554] = "893.40";
		m_sM10FrequencyValuesDecimal[555] = "893.45";
		m_sM10FrequencyValuesDecimal[556] = "893.50";
		m_sM10FrequencyValuesDecimal[557] = "893.55";
		m_sM10FrequencyValuesDecimal[558] = "893.60";
		m_sM10FrequencyValuesDecimal[559] = "893.65";

		m_sM10FrequencyValuesDecimal[560] = "893.70";
		m_sM10FrequencyValuesDecimal[561] = "893.75";
		m_sM10FrequencyValuesDecimal[562] = "893.80";
		m_sM10FrequencyValuesDecimal[563] = "893.85";
		m_sM10FrequencyValuesDecimal[564] = "893.90";
		m_sM10FrequencyValuesDecimal[565] = "893.95";
		m_sM10FrequencyValuesDecimal[566] = "894.00";
		m_sM10FrequencyValuesDecimal[567] = "894.05";
		m_sM10FrequencyValuesDecimal[568] = "894.10";
		m_sM10FrequencyValuesDecimal[569] = "894.15";

		m_sM10FrequencyValuesDecimal[570] = "894.20";
		m_sM10FrequencyValuesDecimal[571] = "894.25";
		m_sM10FrequencyValuesDecimal[572] = "894.30";
		m_sM10FrequencyValuesDecimal[573] = "894.35";
		m_sM10FrequencyValuesDecimal[574] = "894.40";
		m_sM10FrequencyValuesDecimal[575] = "894.45";
		m_sM10FrequencyValuesDecimal[576] = "894.50";
		m_sM10FrequencyValuesDecimal[577] = "894.55";
		m_sM10FrequencyValuesDecimal[578] = "894.60";
		m_sM10FrequencyValuesDecimal[579] = "894.65";

		m_sM10FrequencyValuesDecimal[580] = "894.70";
		m_sM10FrequencyValuesDecimal[581] = "894.75";
		m_sM10FrequencyValuesDecimal[582] = "894.80";
		m_sM10FrequencyValuesDecimal[583] = "894.85";
		m_sM10FrequencyValuesDecimal[584] = "894.90";
		m_sM10FrequencyValuesDecimal[585] = "894.95";
		m_sM10FrequencyValuesDecimal[586] = "895.00";
		m_sM10FrequencyValuesDecimal[587] = "895.05";
		m_sM10FrequencyValuesDecimal[588] = "895.10";
		m_sM10FrequencyValuesDecimal[589] = "895.15";

		m_sM10FrequencyValuesDecimal[590] = "895.20";
		m_sM10FrequencyValuesDecimal[591] = "895.25";
		m_sM10FrequencyValuesDecimal[592] = "895.30";
		m_sM10FrequencyValuesDecimal[593] = "895.35";
		m_sM10FrequencyValuesDecimal[594] = "895.40";
		m_sM10FrequencyValuesDecimal[595] = "895.45";
		m_sM10FrequencyValuesDecimal[596] = "895.50";
		m_sM10FrequencyValuesDecimal[597] = "895.55";
		m_sM10FrequencyValuesDecimal[598] = "895.60";
		m_sM10FrequencyValuesDecimal[599] = "895.65";

		// Slot 600 holds "895.70". String equality against these texts is exact, so "895.7" or
		// "895.700" matches no slot, even though both name the value in slot 600.
		m_sM10FrequencyValuesDecimal[600] = "895.70";
		m_sM10FrequencyValuesDecimal[601] = "895.75";
		m_sM10FrequencyValuesDecimal[602] = "895.80";
		m_sM10FrequencyValuesDecimal[603] = "895.85";
		m_sM10FrequencyValuesDecimal[604] = "895.90";
		m_sM10FrequencyValuesDecimal[605] = "895.95";
		m_sM10FrequencyValuesDecimal[606] = "896.00";
		m_sM10FrequencyValuesDecimal[607] = "896.05";
		m_sM10FrequencyValuesDecimal[608] = "896.10";
		m_sM10FrequencyValuesDecimal[609] = "896.15";

		m_sM10FrequencyValuesDecimal[610] = "896.20";
		m_sM10FrequencyValuesDecimal[611] = "896.25";
		m_sM10FrequencyValuesDecimal[612] = "896.30";
		m_sM10FrequencyValuesDecimal[613] = "896.35";
		m_sM10FrequencyValuesDecimal[614] = "896.40";
		m_sM10FrequencyValuesDecimal[615] = "896.45";
		m_sM10FrequencyValuesDecimal[616] = "896.50";
		m_sM10FrequencyValuesDecimal[617] = "896.55";
		m_sM10FrequencyValuesDecimal[618] = "896.60";
		m_sM10FrequencyValuesDecimal[619] = "896.65";

		m_sM10FrequencyValuesDecimal[620] = "896.70";
		m_sM10FrequencyValuesDecimal[621] = "896.75";
		m_sM10FrequencyValuesDecimal[622] = "896.80";
		m_sM10FrequencyValuesDecimal[623] = "896.85";
		m_sM10FrequencyValuesDecimal[624] = "896.90";
		m_sM10FrequencyValuesDecimal[625] = "896.95";
		m_sM10FrequencyValuesDecimal[626] = "897.00";
		m_sM10FrequencyValuesDecimal[627] = "897.05";
		m_sM10FrequencyValuesDecimal[628] = "897.10";
		m_sM10FrequencyValuesDecimal[629] = "897.15";

		m_sM10FrequencyValuesDecimal[630] = "897.20";
		m_sM10FrequencyValuesDecimal[631] = "897.25";
		m_sM10FrequencyValuesDecimal[632] = "897.30";
		m_sM10FrequencyValuesDecimal[633] = "897.35";
		m_sM10FrequencyValuesDecimal[634] = "897.40";
		m_sM10FrequencyValuesDecimal[635] = "897.45";
		m_sM10FrequencyValuesDecimal[636] = "897.50";
		m_sM10FrequencyValuesDecimal[637] = "897.55";
		m_sM10FrequencyValuesDecimal[638] = "897.60";
		m_sM10FrequencyValuesDecimal[639] = "897.65";

		m_sM10FrequencyValuesDecimal[640] = "897.70";
		m_sM10FrequencyValuesDecimal[641] = "897.75";
		m_sM10FrequencyValuesDecimal[642] = "897.80";
		m_sM10FrequencyValuesDecimal[643] = "897.85";
		m_sM10FrequencyValuesDecimal[644] = "897.90";
		m_sM10FrequencyValuesDecimal[645] = "897.95";
		m_sM10FrequencyValuesDecimal[646] = "898.00";
		m_sM10FrequencyValuesDecimal[647] = "898.05";
		m_sM10FrequencyValuesDecimal[648] = "898.10";
		m_sM10FrequencyValuesDecimal[649] = "898.15";

		// Slot 650 holds 865.70 + 32.50 = "898.20", and the next whole number, 899.00, sits at 6 +
		// 20 × 33 = 666.
		m_sM10FrequencyValuesDecimal[650] = "898.20";
		m_sM10FrequencyValuesDecimal[651] = "898.25";
		m_sM10FrequencyValuesDecimal[652] = "898.30";
		m_sM10FrequencyValuesDecimal[653] = "898.35";
		m_sM10FrequencyValuesDecimal[654] = "898.40";
		m_sM10FrequencyValuesDecimal[655] = "898.45";
		m_sM10FrequencyValuesDecimal[656] = "898.50";
		m_sM10FrequencyValuesDecimal[657] = "898.55";
		m_sM10FrequencyValuesDecimal[658] = "898.60";
		m_sM10FrequencyValuesDecimal[659] = "898.65";

		m_sM10FrequencyValuesDecimal[660] = "898.70";
		m_sM10FrequencyValuesDecimal[661] = "898.75";
		m_sM10FrequencyValuesDecimal[662] = "898.80";
		m_sM10FrequencyValuesDecimal[663] = "898.85";
		m_sM10FrequencyValuesDecimal[664] = "898.90";
		m_sM10FrequencyValuesDecimal[665] = "898.95";
		m_sM10FrequencyValuesDecimal[666] = "899.00";
		m_sM10FrequencyValuesDecimal[667] = "899.05";
		m_sM10FrequencyValuesDecimal[668] = "899.10";
		m_sM10FrequencyValuesDecimal[669] = "899.15";

		m_sM10FrequencyValuesDecimal[670] = "899.20";
		m_sM10FrequencyValuesDecimal[671] = "899.25";
		m_sM10FrequencyValuesDecimal[672] = "899.30";
		m_sM10FrequencyValuesDecimal[673] = "899.35";
		m_sM10FrequencyValuesDecimal[674] = "899.40";
		m_sM10FrequencyValuesDecimal[675] = "899.45";
		m_sM10FrequencyValuesDecimal[676] = "899.50";
		m_sM10FrequencyValuesDecimal[677] = "899.55";
		m_sM10FrequencyValuesDecimal[678] = "899.60";
		m_sM10FrequencyValuesDecimal[679] = "899.65";

		m_sM10FrequencyValuesDecimal[680] = "899.70";
		m_sM10FrequencyValuesDecimal[681] = "899.75";
		m_sM10FrequencyValuesDecimal[682] = "899.80";
		m_sM10FrequencyValuesDecimal[683] = "899.85";
		m_sM10FrequencyValuesDecimal[684] = "899.90";
		m_sM10FrequencyValuesDecimal[685] = "899.95";
		m_sM10FrequencyValuesDecimal[686] = "900.00";
		m_sM10FrequencyValuesDecimal[687] = "900.05";
		m_sM10FrequencyValuesDecimal[688] = "900.10";
		m_sM10FrequencyValuesDecimal[689] = "900.15";

		m_sM10FrequencyValuesDecimal[690] = "900.20";
		m_sM10FrequencyValuesDecimal[691] = "900.25";
		m_sM10FrequencyValuesDecimal[692] = "900.30";
		m_sM10FrequencyValuesDecimal[693] = "900.35";
		m_sM10FrequencyValuesDecimal[694] = "900.40";
		m_sM10FrequencyValuesDecimal[695] = "900.45";
		m_sM10FrequencyValuesDecimal[696] = "900.50";
		m_sM10FrequencyValuesDecimal[697] = "900.55";
		m_sM10FrequencyValuesDecimal[698] = "900.60";
		m_sM10FrequencyValuesDecimal[699] = "900.65";

		// Slot 700 holds "900.70". Every entry has three integer digits and two decimals, so
		// ordinal string order matches numeric order across the whole table; for example, "899.95"
		// sorts before "900.00". That allows a binary search on the text with an ordinal
		// comparison.
		m_sM10FrequencyValuesDecimal[700] = "900.70";
		m_sM10FrequencyValuesDecimal[701] = "900.75";
		m_sM10FrequencyValuesDecimal[702] = "900.80";
		m_sM10FrequencyValuesDecimal[703] = "900.85";
		m_sM10FrequencyValuesDecimal[704] = "900.90";
		m_sM10FrequencyValuesDecimal[705] = "900.95";
		m_sM10FrequencyValuesDecimal[706] = "901.00";
		m_sM10FrequencyValuesDecimal[707] = "901.05";
		m_sM10FrequencyValuesDecimal[708] = "901.10";
		m_sM10FrequencyValuesDecimal[709] = "901.15";

		m_sM10FrequencyValuesDecimal[710] = "901.20";
		m_sM10FrequencyValuesDecimal[711] = "901.25";
		m_sM10FrequencyValuesDecimal[712] = "901.30";
		m_sM10FrequencyValuesDecimal[713] = "901.35";
		m_sM10FrequencyValuesDecimal[714] = "901.40";
		m_sM10FrequencyValuesDecimal[715] = "901.45";
		m_sM10FrequencyValuesDecimal[716] = "901.50";
		m_sM10FrequencyValuesDecimal[717] = "901.55";
		m_sM10FrequencyValuesDecimal[718] = "901.60";
		m_sM10FrequencyValuesDecimal[719] = "901.65";

		m_sM10FrequencyValuesDecimal[720] = "901.70";
		m_sM10FrequencyValuesDecimal[721] = "901.75";
		m_sM10FrequencyValuesDecimal[722] = "901.80";
		m_sM10FrequencyValuesDecimal[723] = "901.85";
		m_sM10FrequencyValuesDecimal[724] = "901.90";
		m_sM10FrequencyValuesDecimal[725] = "901.95";
		m_sM10FrequencyValuesDecimal[726] = "902.00";
		m_sM10FrequencyValuesDecimal[727] = "902.05";
		m_sM10FrequencyValuesDecimal[728] = "902.10";
		m_sM10FrequencyValuesDecimal[729] = "902.15";

		m_sM10FrequencyValuesDecimal[730] = "902.20";
		m_sM10FrequencyValuesDecimal[731] = "902.25";
		m_sM10FrequencyValuesDecimal[732] = "902.30";
		m_sM10FrequencyValuesDecimal[733] = "902.35";
		m_sM10FrequencyValuesDecimal[734] = "902.40";
		m_sM10FrequencyValuesDecimal[735] = "902.45";
		m_sM10FrequencyValuesDecimal[736] = "902.50";
		m_sM10FrequencyValuesDecimal[737] = "902.55";
		m_sM10FrequencyValuesDecimal[738] = "902.60";
		m_sM10FrequencyValuesDecimal[739] = "902.65";

		m_sM10FrequencyValuesDecimal[740] = "902.70";
		m_sM10FrequencyValuesDecimal[741] = "902.75";
		m_sM10FrequencyValuesDecimal[742] = "902.80";
		m_sM10FrequencyValuesDecimal[743] = "902.85";
		m_sM10FrequencyValuesDecimal[744] = "902.90";
		m_sM10FrequencyValuesDecimal[745] = "902.95";
		m_sM10FrequencyValuesDecimal[746] = "903.00";
		m_sM10FrequencyValuesDecimal[747] = "903.05";
		m_sM10FrequencyValuesDecimal[748] = "903.10";
		m_sM10FrequencyValuesDecimal[749] = "903.15";

		// Slot 750 holds 865.70 + 37.50 = "903.20", which lies above the 750 entries in slots 0 to
		// 749.
		m_sM10FrequencyValuesDecimal[750] = "903.20";
		m_sM10FrequencyValuesDecimal[751] = "903.25";
		m_sM10FrequencyValuesDecimal[752] = "903.30";
		m_sM10FrequencyValuesDecimal[753] = "903.35";
		m_sM10FrequencyValuesDecimal[754] = "903.40";
		m_sM10FrequencyValuesDecimal[755] = "903.45";
		m_sM10FrequencyValuesDecimal[756] = "903.50";
		m_sM10FrequencyValuesDecimal[757] = "903.55";
		m_sM10FrequencyValuesDecimal[758] = "903.60";
		m_sM10FrequencyValuesDecimal[759] = "903.65";

		m_sM10FrequencyValuesDecimal[760] = "903.70";
		m_sM10FrequencyValuesDecimal[761] = "903.75";
		m_sM10FrequencyValuesDecimal[762] = "903.80";
		m_sM10FrequencyValuesDecimal[763] = "903.85";
		m_sM10FrequencyValuesDecimal[764] = "903.90";
		m_sM10FrequencyValuesDecimal[765] = "903.95";
		m_sM10FrequencyValuesDecimal[766] = "904.00";
		m_sM10FrequencyValuesDecimal[767] = "904.05";
		m_sM10FrequencyValuesDecimal[768] = "904.10";
		m_sM10FrequencyValuesDecimal[769] = "904.15";

		m_sM10FrequencyValuesDecimal[770] = "904.20";
		m_sM10FrequencyValuesDecimal[771] = "904.25";
		m_sM10FrequencyValuesDecimal[772] = "904.30";
		m_sM10FrequencyValuesDecimal[773] = "904.35";
		m_sM10FrequencyValuesDecimal[774] = "904.40";
		m_sM10FrequencyValuesDecimal[775] = "904.45";
		m_sM10FrequencyValuesDecimal[776] = "904.50";
		m_sM10FrequencyValuesDecimal[777] = "904.55";
		m_sM10FrequencyValuesDecimal[778] = "904.60";
		m_sM10FrequencyValuesDecimal[779] = "904.65";

		m_sM10FrequencyValuesDecimal[780] = "904.70";
		m_sM10FrequencyValuesDecimal[781] = "904.75";
		m_sM10FrequencyValuesDecimal[782] = "904.80";
		m_sM10FrequencyValuesDecimal[783] = "904.85";
		m_sM10FrequencyValuesDecimal[784] = "904.90";
		m_sM10FrequencyValuesDecimal[785] = "904.95";
		m_sM10FrequencyValuesDecimal[786] = "905.00";
		m_sM10FrequencyValuesDecimal[787] = "905.05";
		m_sM10FrequencyValuesDecimal[788] = "905.10";
		m_sM10FrequencyValuesDecimal[789] = "905.15";

		m_sM10FrequencyValuesDecimal[790] = "905.20";
		m_sM10FrequencyValuesDecimal[791] = "905.25";
		m_sM10FrequencyValuesDecimal[792] = "905.30";
		m_sM10FrequencyValuesDecimal[793] = "905.35";
		m_sM10FrequencyValuesDecimal[794] = "905.40";
		m_sM10FrequencyValuesDecimal[795] = "905.45";
		m_sM10FrequencyValuesDecimal[796] = "905.50";
		m_sM10FrequencyValuesDecimal[797] = "905.55";
		m_sM10FrequencyValuesDecimal[798] = "905.60";
		m_sM10FrequencyValuesDecimal[799] = "905.65";

		// Slot 800 holds "905.70". The whole table spans 956.00 − 865.70 = 90.30 in 1806 steps of
		// 0.05.
		m_sM10FrequencyValuesDecimal[800] = "905.70";
		m_sM10FrequencyValuesDecimal[801] = "905.75";
		m_sM10FrequencyValuesDecimal[802] = "905.80";
		m_sM10FrequencyValuesDecimal[803] = "905.85";
		m_sM10FrequencyValuesDecimal[804] = "905.90";
		m_sM10FrequencyValuesDecimal[805] = "905.95";
		m_sM10FrequencyValuesDecimal[806] = "906.00";
		m_sM10FrequencyValuesDecimal[807] = "906.05";
		m_sM10FrequencyValuesDecimal[808] = "906.10";
		m_sM10FrequencyValuesDecimal[809] = "906.15";

		m_sM10FrequencyValuesDecimal[810] = "906.20";
		m_sM10FrequencyValuesDecimal[811] = "906.25";
		m_sM10FrequencyValuesDecimal[812] = "906.30";
		m_sM10FrequencyValuesDecimal[813] = "906.35";
		m_sM10FrequencyValuesDecimal[814] = "906.40";
		m_sM10FrequencyValuesDecimal[815] = "906.45";
		m_sM10FrequencyValuesDecimal[816] = "906.50";
		m_sM10FrequencyValuesDecimal[817] = "906.55";
		m_sM10FrequencyValuesDecimal[818] = "906.60";
		m_sM10FrequencyValuesDecimal[819] = "906.65";

		m_sM10FrequencyValuesDecimal[820] = "906.70";
		m_sM10FrequencyValuesDecimal[821] = "906.75";
		m_sM10FrequencyValuesDecimal[822] = "906.80";
		m_sM10FrequencyValuesDecimal[823] = "906.85";
		m_sM10FrequencyValuesDecimal[824] = "906.90";
		m_sM10FrequencyValuesDecimal[825] = "906.95";
		m_sM10FrequencyValuesDecimal[826] = "907.00";
		m_sM10FrequencyValuesDecimal[827] = "907.05";
		m_sM10FrequencyValuesDecimal[828] = "907.10";
		m_sM10FrequencyValuesDecimal[829] = "907.15";

		m_sM10FrequencyValuesDecimal[830] = "907.20";
		m_sM10FrequencyValuesDecimal[831] = "907.25";
		m_sM10FrequencyValuesDecimal[832] = "907.30";
		m_sM10FrequencyValuesDecimal[833] = "907.35";
		m_sM10FrequencyValuesDecimal[834] = "907.40";
		m_sM10FrequencyValuesDecimal[835] = "907.45";
		m_sM10FrequencyValuesDecimal[836] = "907.50";
		m_sM10FrequencyValuesDecimal[837] = "907.55";
		m_sM10FrequencyValuesDecimal[838] = "907.60";
		m_sM10FrequencyValuesDecimal[839] = "907.65";

		m_sM10FrequencyValuesDecimal[840] = "907.70";
		m_sM10FrequencyValuesDecimal[841] = "907.75";
		m_sM10FrequencyValuesDecimal[842] = "907.80";
		m_sM10FrequencyValuesDecimal[843] = "907.85";
		m_sM10FrequencyValuesDecimal[844] = "907.90";
		m_sM10FrequencyValuesDecimal[845] = "907.95";
		m_sM10FrequencyValuesDecimal[846] = "908.00";
		m_sM10FrequencyValuesDecimal[847] = "908.05";
		m_sM10FrequencyValuesDecimal[848] = "908.10";
		m_sM10FrequencyValuesDecimal[849] = "908.15";

		// Slot 850 holds 865.70 + 42.50 = "908.20"; going back, 42.50 × 20 = 850.
		m_sM10FrequencyValuesDecimal[850] = "908.20";
		m_sM10FrequencyValuesDecimal[851] = "908.25";
		m_sM10FrequencyValuesDecimal[852] = "908.30";
		m_sM10FrequencyValuesDecimal[853] = "908.35";
		m_sM10FrequencyValuesDecimal[854] = "908.40";
		m_sM10FrequencyValuesDecimal[855] = "908.45";
		m_sM10FrequencyValuesDecimal[856] = "908.50";
		m_sM10FrequencyValuesDecimal[857] = "908.55";
		m_sM10FrequencyValuesDecimal[858] = "908.60";
		m_sM10FrequencyValuesDecimal[859] = "908.65";

		m_sM10FrequencyValuesDecimal[860] = "908.70";
		m_sM10FrequencyValuesDecimal[861] = "908.75";
		m_sM10FrequencyValuesDecimal[862] = "908.80";
		m_sM10FrequencyValuesDecimal[863] = "908.85";
		m_sM10FrequencyValuesDecimal[864] = "908.90";
		m_sM10FrequencyValuesDecimal[865] = "908.95";
		m_sM10FrequencyValuesDecimal[866] = "909.00";
		m_sM10FrequencyValuesDecimal[867] = "909.05";
		m_sM10FrequencyValuesDecimal[868] = "909.10";
		m_sM10FrequencyValuesDecimal[869] = "909.15";

		m_sM10FrequencyValuesDecimal[870] = "909.20";
		m_sM10FrequencyValuesDecimal[871] = "909.25";
		m_sM10FrequencyValuesDecimal[872] = "909.30";
		m_sM10FrequencyValuesDecimal[873] = "909.35";
		m_sM10FrequencyValuesDecimal[874] = "909.40";
		m_sM10FrequencyValuesDecimal[875] = "909.45";
		m_sM10FrequencyValuesDecimal[876] = "909.50";
		m_sM10FrequencyValuesDecimal[877] = "909.55";
		m_sM10FrequencyValuesDecimal[878] = "909.60";
		m_sM10FrequencyValuesDecimal[879] = "909.65";

		m_sM10FrequencyValuesDecimal[880] = "909.70";
		m_sM10FrequencyValuesDecimal[881] = "909.75";
		m_sM10FrequencyValuesDecimal[882] = "909.80";
		m_sM10FrequencyValuesDecimal[883] = "909.85";
		m_sM10FrequencyValuesDecimal[884] = "909.90";
		m_sM10FrequencyValuesDecimal[885] = "909.95";
		m_sM10FrequencyValuesDecimal[886] = "910.00";
		m_sM10FrequencyValuesDecimal[887] = "910.05";
		m_sM10FrequencyValuesDecimal[888] = "910.10";
		m_sM10FrequencyValuesDecimal[889] = "910.15";

		m_sM10FrequencyValuesDecimal[890] = "910.20";
		m_sM10FrequencyValuesDecimal[891] = "910.25";
		m_sM10FrequencyValuesDecimal[892] = "910.30";
		m_sM10FrequencyValuesDecimal[893] = "910.35";
		m_sM10FrequencyValuesDecimal[894] = "910.40";
		m_sM10FrequencyValuesDecimal[895] = "910.45";
		m_sM10FrequencyValuesDecimal[896] = "910.50";
		m_sM10FrequencyValuesDecimal[897] = "910.55";
		m_sM10FrequencyValuesDecimal[898] = "910.60";
		m_sM10FrequencyValuesDecimal[899] = "910.65";

		// Slot 900 holds "910.70", close to the middle. The exact middle slot is 1806 / 2 = 903,
		// which holds 865.70 + 45.15 = "910.85".
		m_sM10FrequencyValuesDecimal[900] = "910.70";
		m_sM10FrequencyValuesDecimal[901] = "910.75";
		m_sM10FrequencyValuesDecimal[902] = "910.80";
		m_sM10FrequencyValuesDecimal[903] = "910.85";
		m_sM10FrequencyValuesDecimal[904] = "910.90";
		m_sM10FrequencyValuesDecimal[905] = "910.95";
		m_sM10FrequencyValuesDecimal[906] = "911.00";
		m_sM10FrequencyValuesDecimal[907] = "911.05";
		m_sM10FrequencyValuesDecimal[908] = "911.10";
		m_sM10FrequencyValuesDecimal[909] = "911.15";

		m_sM10FrequencyValuesDecimal[910] = "911.20";
		m_sM10FrequencyValuesDecimal[911] = "911.25";
		m_sM10FrequencyValuesDecimal[912] = "911.30";
		m_sM10FrequencyValuesDecimal[913] = "911.35";
		m_sM10FrequencyValuesDecimal[914] = "911.40";
		m_sM10FrequencyValuesDecimal[915] = "911.45";
		m_sM10FrequencyValuesDecimal[916] = "911.50";
		m_sM10FrequencyValuesDecimal[917] = "911.55";
		m_sM10FrequencyValuesDecimal[918] = "911.60";
		m_sM10FrequencyValuesDecimal[919] = "911.65";

		m_sM10FrequencyValuesDecimal[920] = "911.70";
		m_sM10FrequencyValuesDecimal[921] = "911.75";
		m_sM10FrequencyValuesDecimal[922] = "911.80";
		m_sM10FrequencyValuesDecimal[923] = "911.85";
		m_sM10FrequencyValuesDecimal[924] = "911.90";
		m_sM10FrequencyValuesDecimal[925] = "911.95";
		m_sM10FrequencyValuesDecimal[926] = "912.00";
		m_sM10FrequencyValuesDecimal[927] = "912.05";
		m_sM10FrequencyValuesDecimal[928] = "912.10";
		m_sM10FrequencyValuesDecimal[929] = "912.15";

		m_sM10FrequencyValuesDecimal[930] = "912.20";
		m_sM10FrequencyValuesDecimal[931] = "912.25";
		m_sM10FrequencyValuesDecimal[932] = "912.30";
		m_sM10FrequencyValuesDecimal[933] = "912.35";
		m_sM10FrequencyValuesDecimal[934] = "912.40";
		m_sM10FrequencyValuesDecimal[935] = "912.45";
		m_sM10FrequencyValuesDecimal[936] = "912.50";
		m_sM10FrequencyValuesDecimal[937] = "912.55";
		m_sM10FrequencyValuesDecimal[938] = "912.60";
		m_sM10FrequencyValuesDecimal[939] = "912.65";

		m_sM10FrequencyValuesDecimal[940] = "912.70";
		m_sM10FrequencyValuesDecimal[941] = "912.75";
		m_sM10FrequencyValuesDecimal[942] = "912.80";
		m_sM10FrequencyValuesDecimal[943] = "912.85";
		m_sM10FrequencyValuesDecimal[944] = "912.90";
		m_sM10FrequencyValuesDecimal[945] = "912.95";
		m_sM10FrequencyValuesDecimal[946] = "913.00";
		m_sM10FrequencyValuesDecimal[947] = "913.05";
		m_sM10FrequencyValuesDecimal[948] = "913.10";
		m_sM10FrequencyValuesDecimal[949] = "913.15";

		// Slot 950 holds 865.70 + 47.50 = "913.20". Slot 950 is even, so its text ends in 0.
		m_sM10FrequencyValuesDecimal[950] = "913.20";
		m_sM10FrequencyValuesDecimal[951] = "913.25";
		m_sM10FrequencyValuesDecimal[952] = "913.30";
		m_sM10FrequencyValuesDecimal[953] = "913.35";
		m_sM10FrequencyValuesDecimal[954] = "913.40";
		m_sM10FrequencyValuesDecimal[955] = "913.45";
		m_sM10FrequencyValuesDecimal[956] = "913.50";
		m_sM10FrequencyValuesDecimal[957] = "913.55";
		m_sM10FrequencyValuesDecimal[958] = "913.60";
		m_sM10FrequencyValuesDecimal[959] = "913.65";

		m_sM10FrequencyValuesDecimal[960] = "913.70";
		m_sM10FrequencyValuesDecimal[961] = "913.75";
		m_sM10FrequencyValuesDecimal[962] = "913.80";
		m_sM10FrequencyValuesDecimal[963] = "913.85";
		m_sM10FrequencyValuesDecimal[964] = "913.90";
		m_sM10FrequencyValuesDecimal[965] = "913.95";
		m_sM10FrequencyValuesDecimal[966] = "914.00";
		m_sM10FrequencyValuesDecimal[967] = "914.05";
		m_sM10FrequencyValuesDecimal[968] = "914.10";
		m_sM10FrequencyValuesDecimal[969] = "914.15";

		m_sM10FrequencyValuesDecimal[970] = "914.20";
		m_sM10FrequencyValuesDecimal[971] = "914.25";
		m_sM10FrequencyValuesDecimal[972] = "914.30";
		m_sM10FrequencyValuesDecimal[973] = "914.35";
		m_sM10FrequencyValuesDecimal[974] = "914.40";
		m_sM10FrequencyValuesDecimal[975] = "914.45";
		m_sM10FrequencyValuesDecimal[976] = "914.50";
		m_sM10FrequencyValuesDecimal[977] = "914.55";
		m_sM10FrequencyValuesDecimal[978] = "914.60";
		m_sM10FrequencyValuesDecimal[979] = "914.65";

		m_sM10FrequencyValuesDecimal[980] = "914.70";
		m_sM10FrequencyValuesDecimal[981] = "914.75";
		m_sM10FrequencyValuesDecimal[982] = "914.80";
		m_sM10FrequencyValuesDecimal[983] = "914.85";
		m_sM10FrequencyValuesDecimal[984] = "914.90";
		m_sM10FrequencyValuesDecimal[985] = "914.95";
		m_sM10FrequencyValuesDecimal[986] = "915.00";
		m_sM10FrequencyValuesDecimal[987] = "915.05";
		m_sM10FrequencyValuesDecimal[988] = "915.10";
		m_sM10FrequencyValuesDecimal[989] = "915.15";

		m_sM10FrequencyValuesDecimal[990] = "915.20";
		m_sM10FrequencyValuesDecimal[991] = "915.25";
		m_sM10FrequencyValuesDecimal[992] = "915.30";
		m_sM10FrequencyValuesDecimal[993] = "915.35";
		m_sM10FrequencyValuesDecimal[994] = "915.40";
		m_sM10FrequencyValuesDecimal[995] = "915.45";
		m_sM10FrequencyValuesDecimal[996] = "915.50";
		m_sM10FrequencyValuesDecimal[997] = "915.55";
		m_sM10FrequencyValuesDecimal[998] = "915.60";
		m_sM10FrequencyValuesDecimal[999] = "915.65";

		// Slot 1000 holds 865.70 + 50.00 = "915.70"; counting in hundredths, 86570 + 5 × 1000 =
		// 91570, which reads as 915.70.
		m_sM10FrequencyValuesDecimal[1000] = "915.70";
		m_sM10FrequencyValuesDecimal[1001] = "915.75";
		m_sM10FrequencyValuesDecimal[1002] = "915.80";
		m_sM10FrequencyValuesDecimal[1003] = "915.85";
		m_sM10FrequencyValuesDecimal[1004] = "915.90";
		m_sM10FrequencyValuesDecimal[1005] = "915.95";
		m_sM10FrequencyValuesDecimal[1006] = "916.00";
		m_sM10FrequencyValuesDecimal[1007] = "916.05";
		m_sM10FrequencyValuesDecimal[1008] = "916.10";
		m_sM10FrequencyValuesDecimal[1009] = "916.15";

		m_sM10FrequencyValuesDecimal[1010] = "916.20";
		m_sM10FrequencyValuesDecimal[1011] = "916.25";
		m_sM10FrequencyValuesDecimal[1012] = "916.30";
		m_sM10FrequencyValuesDecimal[1013] = "916.35";
		m_sM10FrequencyValuesDecimal[1014] = "916.40";
		m_sM10FrequencyValuesDecimal[1015] = "916.45";
		m_sM10FrequencyValuesDecimal[1016] = "916.50";
		m_sM10FrequencyValuesDecimal[1017] = "916.55";
		m_sM10FrequencyValuesDecimal[1018] = "916.60";
		m_sM10FrequencyValuesDecimal[1019] = "916.65";

		m_sM10FrequencyValuesDecimal[1020] = "916.70";
		m_sM10FrequencyValuesDecimal[1021] = "916.75";
		m_sM10FrequencyValuesDecimal[1022] = "916.80";
		m_sM10FrequencyValuesDecimal[1023] = "916.85";
		m_sM10FrequencyValuesDecimal[1024] = "916.90";
		m_sM10FrequencyValuesDecimal[1025] = "916.95";
		m_sM10FrequencyValuesDecimal[1026] = "917.00";
		m_sM10FrequencyValuesDecimal[1027] = "917.05";
		m_sM10FrequencyValuesDecimal[1028] = "917.10";
		m_sM10FrequencyValuesDecimal[1029] = "917.15";

		m_sM10FrequencyValuesDecimal[1030] = "917.20";
		m_sM10FrequencyValuesDecimal[1031] = "917.25";
		m_sM10FrequencyValuesDecimal[1032] = "917.30";
		m_sM10FrequencyValuesDecimal[1033] = "917.35";
		m_sM10FrequencyValuesDecimal[1034] = "917.40";
		m_sM10FrequencyValuesDecimal[1035] = "917.45";
		m_sM10FrequencyValuesDecimal[1036] = "917.50";
		m_sM10FrequencyValuesDecimal[1037] = "917.55";
		m_sM10FrequencyValuesDecimal[1038] = "917.60";
		m_sM10FrequencyValuesDecimal[1039] = "917.65";

		m_sM10FrequencyValuesDecimal[1040] = "917.70";
		m_sM10FrequencyValuesDecimal[1041] = "917.75";
		m_sM10FrequencyValuesDecimal[1042] = "917.80";
		m_sM10FrequencyValuesDecimal[1043] = "917.85";
		m_sM10FrequencyValuesDecimal[1044] = "917.90";
		m_sM10FrequencyValuesDecimal[1045] = "917.95";
		m_sM10FrequencyValuesDecimal[1046] = "918.00";
		m_sM10FrequencyValuesDecimal[1047] = "918.05";
		m_sM10FrequencyValuesDecimal[1048] = "918.10";
		m_sM10FrequencyValuesDecimal[1049] = "918.15";

		// Slot 1050 holds 865.70 + 52.50 = "918.20", and 918.00 sits four slots earlier, at 6 + 20
		// × 52 = 1046.
		m_sM10FrequencyValuesDecimal[1050] = "918.20";
		m_sM10FrequencyValuesDecimal[1051] = "918.25";
		m_sM10FrequencyValuesDecimal[1052] = "918.30";
		m_sM10FrequencyValuesDecimal[1053] = "918.35";
		m_sM10FrequencyValuesDecimal[1054] = "918.40";
		m_sM10FrequencyValuesDecimal[1055] = "918.45";
		m_sM10FrequencyValuesDecimal[1056] = "918.50";
		m_sM10FrequencyValuesDecimal[1057] = "918.55";
		m_sM10FrequencyValuesDecimal[1058] = "918.60";
		m_sM10FrequencyValuesDecimal[1059] = "918.65";

		m_sM10FrequencyValuesDecimal[1060] = "918.70";
		m_sM10FrequencyValuesDecimal[1061] = "918.75";
		m_sM10FrequencyValuesDecimal[1062] = "918.80";
		m_sM10FrequencyValuesDecimal[1063] = "918.85";
		m_sM10FrequencyValuesDecimal[1064] = "918.90";
		m_sM10FrequencyValuesDecimal[1065] = "918.95";
		m_sM10FrequencyValuesDecimal[1066] = "919.00";
		m_sM10FrequencyValuesDecimal[1067] = "919.05";
		m_sM10FrequencyValuesDecimal[1068] = "919.10";
		m_sM10FrequencyValuesDecimal[1069] = "919.15";

		m_sM10FrequencyValuesDecimal[1070] = "919.20";
		m_sM10FrequencyValuesDecimal[1071] = "919.25";
		m_sM10FrequencyValuesDecimal[1072] = "919.30";
		m_sM10FrequencyValuesDecimal[1073] = "919.35";
		m_sM10FrequencyValuesDecimal[1074] = "919.40";
		m_sM10FrequencyValuesDecimal[1075] = "919.45";
		m_sM10FrequencyValuesDecimal[1076] = "919.50";
		m_sM10FrequencyValuesDecimal[1077] = "919.55";
		m_sM10FrequencyValuesDecimal[1078] = "919.60";
		m_sM10FrequencyValuesDecimal[1079] = "919.65";

		m_sM10FrequencyValuesDecimal[1080] = "919.70";
		m_sM10FrequencyValuesDecimal[1081] = "919.75";
		m_sM10FrequencyValuesDecimal[1082] = "919.80";
		m_sM10FrequencyValuesDecimal[1083] = "919.85";
		m_sM10FrequencyValuesDecimal[1084] = "919.90";
		m_sM10FrequencyValuesDecimal[1085] = "919.95";
		m_sM10FrequencyValuesDecimal[1086] = "920.00";
		m_sM10FrequencyValuesDecimal[1087] = "920.05";
		m_sM10FrequencyValuesDecimal[1088] = "920.10";
		m_sM10FrequencyValuesDecimal[1089] = "920.15";

		m_sM10FrequencyValuesDecimal[1090] = "920.20";
		m_sM10FrequencyValuesDecimal[1091] = "920.25";
		m_sM10FrequencyValuesDecimal[1092] = "920.30";
		m_sM10FrequencyValuesDecimal[1093] = "920.35";
		m_sM10FrequencyValuesDecimal[1094] = "920.40";
		m_sM10FrequencyValuesDecimal[1095] = "920.45";
		m_sM10FrequencyValuesDecimal[1096] = "920.50";
		m_sM10FrequencyValuesDecimal[1097] = "920.55";
		m_sM10FrequencyValuesDecimal[1098] = "920.60";
		m_sM10FrequencyValuesDecimal[1099] = "920.65";

		// Slot 1100 holds "920.70", and 920.00 sits at 6 + 20 × 54 = 1086.
		m_sM10FrequencyValuesDecimal[1100] = "920.70";
		m_sM10FrequencyValuesDecimal[1101] = "920.75";
		m_sM10FrequencyValuesDecimal[1102] = "920.80";
		m_sM10FrequencyValuesDecimal[1103] = "920.85";
		m_sM10FrequencyValuesDecimal[1104] = "920.90";
		m_sM10FrequencyValuesDecimal[1105] = "920.95";
		m_sM10FrequencyValuesDecimal[1106] = "921.00";
		m_sM10FrequencyValuesDecimal[1107] = "921.05";
		m_sM10FrequencyValuesDecimal[1108] = "921.10";
		m_sM10FrequencyValuesDecimal[1109] = "921.15";

		m_sM10FrequencyValuesDecimal[1110] = "921.20";
		m_sM10FrequencyValuesDecimal[1111] = "921.25";
		m_sM10FrequencyValuesDecimal[1112] = "921.30";
		m_sM10FrequencyValuesDecimal[1113] = "921.35";
		m_sM10FrequencyValuesDecimal[1114] = "921.40";
		m_sM10FrequencyValuesDecimal[1115] = "921.45";
		m_sM10FrequencyValuesDecimal[1116] = "921.50";
		m_sM10FrequencyValuesDecimal[1117] = "921.55";
		m_sM10FrequencyValuesDecimal[1118] = "921.60";
		m_sM10FrequencyValuesDecimal[1119] = "921.65";

		m_sM10FrequencyValuesDecimal[1120] = "921.70";
		m_sM10FrequencyValuesDecimal[1121] = "921.75";
		m_sM10FrequencyValuesDecimal[1122] = "921.80";
		m_sM10FrequencyValuesDecimal[1123] = "921.85";
		m_sM10FrequencyValuesDecimal[1124] = "921.90";
		m_sM10FrequencyValuesDecimal[1125] = "921.95";
		m_sM10FrequencyValuesDecimal[1126] = "922.00";
		m_sM10FrequencyValuesDecimal[1127] = "922.05";
		m_sM10FrequencyValuesDecimal[1128] = "922.10";
		m_sM10FrequencyValuesDecimal[1129] = "922.15";

		m_sM10FrequencyValuesDecimal[1130] = "922.20";
		m_sM10FrequencyValuesDecimal[1131] = "922.25";
		m_sM10FrequencyValuesDecimal[1132] = "922.30";
		m_sM10FrequencyValuesDecimal[1133] = "922.35";
		m_sM10FrequencyValuesDecimal[1134] = "922.40";
		m_sM10FrequencyValuesDecimal[1135] = "922.45";
		m_sM10FrequencyValuesDecimal[1136] = "922.50";
		m_sM10FrequencyValuesDecimal[1137] = "922.55";
		m_sM10FrequencyValuesDecimal[1138] = "922.60";
		m_sM10FrequencyValuesDecimal[1139] = "922.65";

		m_sM10FrequencyValuesDecimal[1140] = "922.70";
		m_sM10FrequencyValuesDecimal[1141] = "922.75";
		m_sM10FrequencyValuesDecimal[1142] = "922.80";
		m_sM10FrequencyValuesDecimal[1143] = "922.85";
		m_sM10FrequencyValuesDecimal[1144] = "922.90";
		m_sM10FrequencyValuesDecimal[1145] = "922.95";
		m_sM10FrequencyValuesDecimal[1146] = "923.00";
		m_sM10FrequencyValuesDecimal[1147] = "923.05";
		m_sM10FrequencyValuesDecimal[1148] = "923.10";
		m_sM10FrequencyValuesDecimal[1149] = "923.15";

		// Slot 1150 holds 865.70 + 57.50 = "923.20"; 1806 − 1150 = 656 slots remain above it.
		m_sM10FrequencyValuesDecimal[1150] = "923.20";
		m_sM10FrequencyValuesDecimal[1151] = "923.25";
		m_sM10FrequencyValuesDecimal[1152] = "923.30";
		m_sM10FrequencyValuesDecimal[1153] = "923.35";
		m_sM10FrequencyValuesDecimal[1154] = "923.40";
		m_sM10FrequencyValuesDecimal[1155] = "923.45";
		m_sM10FrequencyValuesDecimal[1156] = "923.50";
		m_sM10FrequencyValuesDecimal[1157] = "923.55";
		m_sM10FrequencyValuesDecimal[1158] = "923.60";
		m_sM10FrequencyValuesDecimal[1159] = "923.65";

		m_sM10FrequencyValuesDecimal[1160] = "923.70";
		m_sM10FrequencyValuesDecimal[1161] = "923.75";
		m_sM10FrequencyValuesDecimal[1162] = "923.80";
		m_sM10FrequencyValuesDecimal[1163] = "923.85";
		m_sM10FrequencyValuesDecimal[1164] = "923.90";
		m_sM10FrequencyValuesDecimal[1165] = "923.95";
		m_sM10FrequencyValuesDecimal[1166] = "924.00";
		m_sM10FrequencyValuesDecimal[1167] = "924.05";
		m_sM10FrequencyValuesDecimal[1168] = "924.10";
		m_sM10FrequencyValuesDecimal[1169] = "924.15";

		m_sM10FrequencyValuesDecimal[1170] = "924.20";
		m_sM10FrequencyValuesDecimal[1171] = "924.25";
		m_sM10FrequencyValuesDecimal[1172] = "924.30";
		m_sM10FrequencyValuesDecimal[1173] = "924.35";
		m_sM10FrequencyValuesDecimal[1174] = "924.40";
		m_sM10FrequencyValuesDecimal[1175] = "924.45";
		m_sM10FrequencyValuesDecimal[1176] = "924.50";
		m_sM10FrequencyValuesDecimal[1177] = "924.55";
		m_sM10FrequencyValuesDecimal[1178] = "924.60";
		m_sM10FrequencyValuesDecimal[1179] = "924.65";

		m_sM10FrequencyValuesDecimal[1180] = "924.70";
		m_sM10FrequencyValuesDecimal[1181] = "924.75";
		m_sM10FrequencyValuesDecimal[1182] = "924.80";
		m_sM10FrequencyValuesDecimal[1183] = "924.85";
		m_sM10FrequencyValuesDecimal[1184] = "924.90";
		m_sM10FrequencyValuesDecimal[1185] = "924.95";
		m_sM10FrequencyValuesDecimal[1186] = "925.00";
		m_sM10FrequencyValuesDecimal[1187] = "925.05";
		m_sM10FrequencyValuesDecimal[1188] = "925.10";
		m_sM10FrequencyValuesDecimal[1189] = "925.15";

		m_sM10FrequencyValuesDecimal[1190] = "925.20";
		m_sM10FrequencyValuesDecimal[1191] = "925.25";
		m_sM10FrequencyValuesDecimal[1192] = "925.30";
		m_sM10FrequencyValuesDecimal[1193] = "925.35";
		m_sM10FrequencyValuesDecimal[1194] = "925.40";
		m_sM10FrequencyValuesDecimal[1195] = "925.45";
		m_sM10FrequencyValuesDecimal[1196] = "925.50";
		m_sM10FrequencyValuesDecimal[1197] = "925.55";
		m_sM10FrequencyValuesDecimal[1198] = "925.60";
		m_sM10FrequencyValuesDecimal[1199] = "925.65";

		// Slot 1200 holds "925.70". The slot-to-text formula and the text-to-slot formula agree:
		// (925.70 − 865.70) × 20 = 60.00 × 20 = 1200.
		m_sM10FrequencyValuesDecimal[1200] = "925.70";
		m_sM10FrequencyValuesDecimal[1201] = "925.75";
		m_sM10FrequencyValuesDecimal[1202] = "925.80";
		m_sM10FrequencyValuesDecimal[1203] = "925.85";
		m_sM10FrequencyValuesDecimal[1204] = "925.90";
		m_sM10FrequencyValuesDecimal[1205] = "925.95";
		m_sM10FrequencyValuesDecimal[1206] = "926.00";
		m_sM10FrequencyValuesDecimal[1207] = "926.05";
		m_sM10FrequencyValuesDecimal[1208] = "926.10";
		m_sM10FrequencyValuesDecimal[1209] = "926.15";

		m_sM10FrequencyValuesDecimal[1210] = "926.20";
		m_sM10FrequencyValuesDecimal[1211] = "926.25";
		m_sM10FrequencyValuesDecimal[1212] = "926.30";
		m_sM10FrequencyValuesDecimal[1213] = "926.35";
		m_sM10FrequencyValuesDecimal[1214] = "926.40";
		m_sM10FrequencyValuesDecimal[1215] = "926.45";
		m_sM10FrequencyValuesDecimal[1216] = "926.50";
		m_sM10FrequencyValuesDecimal[1217] = "926.55";
		m_sM10FrequencyValuesDecimal[1218] = "926.60";
		m_sM10FrequencyValuesDecimal[1219] = "926.65";

		m_sM10FrequencyValuesDecimal[1220] = "926.70";
		m_sM10FrequencyValuesDecimal[1221] = "926.75";
		m_sM10FrequencyValuesDecimal[1222] = "926.80";
		m_sM10FrequencyValuesDecimal[1223] = "926.85";
		m_sM10FrequencyValuesDecimal[1224] = "926.90";
		m_sM10FrequencyValuesDecimal[1225] = "926.95";
		m_sM10FrequencyValuesDecimal[1226] = "927.00";
		m_sM10FrequencyValuesDecimal[1227] = "927.05";
		m_sM10FrequencyValuesDecimal[1228] = "927.10";
		m_sM10FrequencyValuesDecimal[1229] = "927.15";

		m_sM10FrequencyValuesDecimal[1230] = "927.20";
		m_sM10FrequencyValuesDecimal[1231] = "927.25";
		m_sM10FrequencyValuesDecimal[1232] = "927.30";
		m_sM10FrequencyValuesDecimal[1233] = "927.35";
		m_sM10FrequencyValuesDecimal[1234] = "927.40";
		m_sM10FrequencyValuesDecimal[1235] = "927.45";
		m_sM10FrequencyValuesDecimal[1236] = "927.50";
		m_sM10FrequencyValuesDecimal[1237] = "927.55";
		m_sM10FrequencyValuesDecimal[1238] = "927.60";
		m_sM10FrequencyValuesDecimal[1239] = "927.65";

		m_sM10FrequencyValuesDecimal[1240] = "927.70";
		m_sM10FrequencyValuesDecimal[1241] = "927.75";
		m_sM10FrequencyValuesDecimal[1242] = "927.80";
		m_sM10FrequencyValuesDecimal[1243] = "927.85";
		m_sM10FrequencyValuesDecimal[1244] = "927.90";
		m_sM10FrequencyValuesDecimal[1245] = "927.95";
		m_sM10FrequencyValuesDecimal[1246] = "928.00";
		m_sM10FrequencyValuesDecimal[1247] = "928.05";
		m_sM10FrequencyValuesDecimal[1248] = "928.10";
		m_sM10FrequencyValuesDecimal[1249] = "928.15";

		// Slot 1250 holds 865.70 + 62.50 = "928.20"; counting in hundredths, 86570 + 5 × 1250 =
		// 92820.
		m_sM10FrequencyValuesDecimal[1250] = "928.20";
		m_sM10FrequencyValuesDecimal[1251] = "928.25";
		m_sM10FrequencyValuesDecimal[1252] = "928.30";
		m_sM10FrequencyValuesDecimal[1253] = "928.35";
		m_sM10FrequencyValuesDecimal[1254] = "928.40";
		m_sM10FrequencyValuesDecimal[1255] = "928.45";
		m_sM10FrequencyValuesDecimal[1256] = "928.50";
		m_sM10FrequencyValuesDecimal[1257] = "928.55";
		m_sM10FrequencyValuesDecimal[1258] = "928.60";
		m_sM10FrequencyValuesDecimal[1259] = "928.65";

		m_sM10FrequencyValuesDecimal[1260] = "928.70";
		m_sM10FrequencyValuesDecimal[1261] = "928.75";
		m_sM10FrequencyValuesDecimal[1262] = "928.80";
		m_sM10FrequencyValuesDecimal[1263] = "928.85";
		m_sM10FrequencyValuesDecimal[1264] = "928.90";
		m_sM10FrequencyValuesDecimal[1265] = "928.95";
		m_sM10FrequencyValuesDecimal[1266] = "929.00";
		m_sM10FrequencyValuesDecimal[1267] = "929.05";
		m_sM10FrequencyValuesDecimal[1268] = "929.10";
		m_sM10FrequencyValuesDecimal[1269] = "929.15";

		m_sM10FrequencyValuesDecimal[1270] = "929.20";
		m_sM10FrequencyValuesDecimal[1271] = "929.25";
		m_sM10FrequencyValuesDecimal[1272] = "929.30";
		m_sM10FrequencyValuesDecimal[1273] = "929.35";
		m_sM10FrequencyValuesDecimal[1274] = "929.40";
		m_sM10FrequencyValuesDecimal[1275] = "929.45";
		m_sM10FrequencyValuesDecimal[1276] = "929.50";
		m_sM10FrequencyValuesDecimal[1277] = "929.55";
		m_sM10FrequencyValuesDecimal[1278] = "929.60";
		m_sM10FrequencyValuesDecimal[1279] = "929.65";

		m_sM10FrequencyValuesDecimal[1280] = "929.70";
		m_sM10FrequencyValuesDecimal[1281] = "929.75";
		m_sM10FrequencyValuesDecimal[1282] = "929.80";
		m_sM10FrequencyValuesDecimal[1283] = "929.85";
		m_sM10FrequencyValuesDecimal[1284] = "929.90";
		m_sM10FrequencyValuesDecimal[1285] = "929.95";
		m_sM10FrequencyValuesDecimal[1286] = "930.00";
		m_sM10FrequencyValuesDecimal[1287] = "930.05";
		m_sM10FrequencyValuesDecimal[1288] = "930.10";
		m_sM10FrequencyValuesDecimal[1289] = "930.15";

		m_sM10FrequencyValuesDecimal[1290] = "930.20";
		m_sM10FrequencyValuesDecimal[1291] = "930.25";
		m_sM10FrequencyValuesDecimal[1292] = "930.30";
		m_sM10FrequencyValuesDecimal[1293] = "930.35";
		m_sM10FrequencyValuesDecimal[1294] = "930.40";
		m_sM10FrequencyValuesDecimal[1295] = "930.45";
		m_sM10FrequencyValuesDecimal[1296] = "930.50";
		m_sM10FrequencyValuesDecimal[1297] = "930.55";
		m_sM10FrequencyValuesDecimal[1298] = "930.60";
		m_sM10FrequencyValuesDecimal[1299] = "930.65";

		// Slot 1300 holds "930.70". Every entry is six characters long: three digits, a period and
		// two digits.
		m_sM10FrequencyValuesDecimal[1300] = "930.70";
		m_sM10FrequencyValuesDecimal[1301] = "930.75";
		m_sM10FrequencyValuesDecimal[1302] = "930.80";
		m_sM10FrequencyValuesDecimal[1303] = "930.85";
		m_sM10FrequencyValuesDecimal[1304] = "930.90";
		m_sM10FrequencyValuesDecimal[1305] = "930.95";
		m_sM10FrequencyValuesDecimal[1306] = "931.00";
		m_sM10FrequencyValuesDecimal[1307] = "931.05";
		m_sM10FrequencyValuesDecimal[1308] = "931.10";
		m_sM10FrequencyValuesDecimal[1309] = "931.15";

		m_sM10FrequencyValuesDecimal[1310] = "931.20";
		m_sM10FrequencyValuesDecimal[1311] = "931.25";
		m_sM10FrequencyValuesDecimal[1312] = "931.30";
		m_sM10FrequencyValuesDecimal[1313] = "931.35";
		m_sM10FrequencyValuesDecimal[1314] = "931.40";
		m_sM10FrequencyValuesDecimal[1315] = "931.45";
		m_sM10FrequencyValuesDecimal[1316] = "931.50";
		m_sM10FrequencyValuesDecimal[1317] = "931.55";
		m_sM10FrequencyValuesDecimal[1318] = "931.60";
		m_sM10FrequencyValuesDecimal[1319] = "931.65";

		m_sM10FrequencyValuesDecimal[1320] = "931.70";
		m_sM10FrequencyValuesDecimal[1321] = "931.75";
		m_sM10FrequencyValuesDecimal[1322] = "931.80";
		m_sM10FrequencyValuesDecimal[1323] = "931.85";
		m_sM10FrequencyValuesDecimal[1324] = "931.90";
		m_sM10FrequencyValuesDecimal[1325] = "931.95";
		m_sM10FrequencyValuesDecimal[1326] = "932.00";
		m_sM10FrequencyValuesDecimal[1327] = "932.05";
		m_sM10FrequencyValuesDecimal[1328] = "932.10";
		m_sM10FrequencyValuesDecimal[1329] = "932.15";

		m_sM10FrequencyValuesDecimal[1330] = "932.20";
		m_sM10FrequencyValuesDecimal[1331] = "932.25";
		m_sM10FrequencyValuesDecimal[1332] = "932.30";
		m_sM10FrequencyValuesDecimal[1333] = "932.35";
		m_sM10FrequencyValuesDecimal[1334] = "932.40";
		m_sM10FrequencyValuesDecimal[1335] = "932.45";
		m_sM10FrequencyValuesDecimal[1336] = "932.50";
		m_sM10FrequencyValuesDecimal[1337] = "932.55";
		m_sM10FrequencyValuesDecimal[1338] = "932.60";
		m_sM10FrequencyValuesDecimal[1339] = "932.65";

		m_sM10FrequencyValuesDecimal[1340] = "932.70";
		m_sM10FrequencyValuesDecimal[1341] = "932.75";
		m_sM10FrequencyValuesDecimal[1342] = "932.80";
		m_sM10FrequencyValuesDecimal[1343] = "932.85";
		m_sM10FrequencyValuesDecimal[1344] = "932.90";
		m_sM10FrequencyValuesDecimal[1345] = "932.95";
		m_sM10FrequencyValuesDecimal[1346] = "933.00";
		m_sM10FrequencyValuesDecimal[1347] = "933.05";
		m_sM10FrequencyValuesDecimal[1348] = "933.10";
		m_sM10FrequencyValuesDecimal[1349] = "933.15";

		// Slot 1350 holds 865.70 + 67.50 = "933.20", and 933.00 sits at 6 + 20 × 67 = 1346.
		m_sM10FrequencyValuesDecimal[1350] = "933.20";
		m_sM10FrequencyValuesDecimal[1351] = "933.25";
		m_sM10FrequencyValuesDecimal[1352] = "933.30";
		m_sM10FrequencyValuesDecimal[1353] = "933.35";
		m_sM10FrequencyValuesDecimal[1354] = "933.40";
		m_sM10FrequencyValuesDecimal[1355] = "933.45";
		m_sM10FrequencyValuesDecimal[1356] = "933.50";
		m_sM10FrequencyValuesDecimal[1357] = "933.55";
		m_sM10FrequencyValuesDecimal[1358] = "933.60";
		m_sM10FrequencyValuesDecimal[1359] = "933.65";

		m_sM10FrequencyValuesDecimal[1360] = "933.70";
		m_sM10FrequencyValuesDecimal[1361] = "933.75";
		m_sM10FrequencyValuesDecimal[1362] = "933.80";
		m_sM10FrequencyValuesDecimal[1363] = "933.85";
		m_sM10FrequencyValuesDecimal[1364] = "933.90";
		m_sM10FrequencyValuesDecimal[1365] = "933.95";
		m_sM10FrequencyValuesDecimal[1366] = "934.00";
		m_sM10FrequencyValuesDecimal[1367] = "934.05";
		m_sM10FrequencyValuesDecimal[1368] = "934.10";
		m_sM10FrequencyValuesDecimal[1369] = "934.15";

		m_sM10FrequencyValuesDecimal[1370] = "934.20";
		m_sM10FrequencyValuesDecimal[1371] = "934.25";
		m_sM10FrequencyValuesDecimal[1372] = "934.30";
		m_sM10FrequencyValuesDecimal[1373] = "934.35";
		m_sM10FrequencyValuesDecimal[1374] = "934.40";
		m_sM10FrequencyValuesDecimal[1375] = "934.45";
		m_sM10FrequencyValuesDecimal[1376] = "934.50";
		m_sM10FrequencyValuesDecimal[1377] = "934.55";
		m_sM10FrequencyValuesDecimal[1378] = "934.60";
		m_sM10FrequencyValuesDecimal[1379] = "934.65";

		m_sM10FrequencyValuesDecimal[1380] = "934.70";
		m_sM10FrequencyValuesDecimal[1381] = "934.75";
		m_sM10FrequencyValuesDecimal[1382] = "934.80";
		m_sM10FrequencyValuesDecimal[1383] = "934.85";
		m_sM10FrequencyValuesDecimal[1384] = "934.90";
		m_sM10FrequencyValuesDecimal[1385] = "934.95";
		m_sM10FrequencyValuesDecimal[1386] = "935.00";
		m_sM10FrequencyValuesDecimal[1387] = "935.05";
		m_sM10FrequencyValuesDecimal[1388] = "935.10";
		m_sM10FrequencyValuesDecimal[1389] = "935.15";

		m_sM10FrequencyValuesDecimal[1390] = "935.20";
		m_sM10FrequencyValuesDecimal[1391] = "935.25";
		m_sM10FrequencyValuesDecimal[1392] = "935.30";
		m_sM10FrequencyValuesDecimal[1393] = "935.35";
		m_sM10FrequencyValuesDecimal[1394] = "935.40";
		m_sM10FrequencyValuesDecimal[1395] = "935.45";
		m_sM10FrequencyValuesDecimal[1396] = "935.50";
		m_sM10FrequencyValuesDecimal[1397] = "935.55";
		m_sM10FrequencyValuesDecimal[1398] = "935.60";
		m_sM10FrequencyValuesDecimal[1399] = "935.65";

		// Slot 1400 holds "935.70", exactly seventy whole units above the first entry, since 1400
		// × 0.05 = 70.00.
		m_sM10FrequencyValuesDecimal[1400] = "935.70";
		m_sM10FrequencyValuesDecimal[1401] = "935.75";
		m_sM10FrequencyValuesDecimal[1402] = "935.80";
		m_sM10FrequencyValuesDecimal[1403] = "935.85";
		m_sM10FrequencyValuesDecimal[1404] = "935.90";
		m_sM10FrequencyValuesDecimal[1405] = "935.95";
		m_sM10FrequencyValuesDecimal[1406] = "936.00";
		m_sM10FrequencyValuesDecimal[1407] = "936.05";
		m_sM10FrequencyValuesDecimal[1408] = "936.10";
		m_sM10FrequencyValuesDecimal[1409] = "936.15";

		m_sM10FrequencyValuesDecimal[1410] = "936.20";
		m_sM10FrequencyValuesDecimal[1411] = "936.25";
		m_sM10FrequencyValuesDecimal[1412] = "936.30";
		m_sM10FrequencyValuesDecimal[1413] = "936.35";
		m_sM10FrequencyValuesDecimal[1414] = "936.40";
		m_sM10FrequencyValuesDecimal[1415] = "936.45";
		m_sM10FrequencyValuesDecimal[1416] = "936.50";
		m_sM10FrequencyValuesDecimal[1417] = "936.55";
		m_sM10FrequencyValuesDecimal[1418] = "936.60";
		m_sM10FrequencyValuesDecimal[1419] = "936.65";

		m_sM10FrequencyValuesDecimal[1420] = "936.70";
		m_sM10FrequencyValuesDecimal[1421] = "936.75";
		m_sM10FrequencyValuesDecimal[1422] = "936.80";
		m_sM10FrequencyValuesDecimal[1423] = "936.85";
		m_sM10FrequencyValuesDecimal[1424] = "936.90";
		m_sM10FrequencyValuesDecimal[1425] = "936.95";
		m_sM10FrequencyValuesDecimal[1426] = "937.00";
		m_sM10FrequencyValuesDecimal[1427] = "937.05";
		m_sM10FrequencyValuesDecimal[1428] = "937.10";
		m_sM10FrequencyValuesDecimal[1429] = "937.15";

		m_sM10FrequencyValuesDecimal[1430] = "937.20";
		m_sM10FrequencyValuesDecimal[1431] = "937.25";
		m_sM10FrequencyValuesDecimal[1432] = "937.30";
		m_sM10FrequencyValuesDecimal[1433] = "937.35";
		m_sM10FrequencyValuesDecimal[1434] = "937.40";
		m_sM10FrequencyValuesDecimal[1435] = "937.45";
		m_sM10FrequencyValuesDecimal[1436] = "937.50";
		m_sM10FrequencyValuesDecimal[1437] = "937.55";
		m_sM10FrequencyValuesDecimal[1438] = "937.60";
		m_sM10FrequencyValuesDecimal[1439] = "937.65";

		m_sM10FrequencyValuesDecimal[1440] = "937.70";
		m_sM10FrequencyValuesDecimal[1441] = "937.75";
		m_sM10FrequencyValuesDecimal[1442] = "937.80";
		m_sM10FrequencyValuesDecimal[1443] = "937.85";
		m_sM10FrequencyValuesDecimal[1444] = "937.90";
		m_sM10FrequencyValuesDecimal[1445] = "937.95";
		m_sM10FrequencyValuesDecimal[1446] = "938.00";
		m_sM10FrequencyValuesDecimal[1447] = "938.05";
		m_sM10FrequencyValuesDecimal[1448] = "938.10";
		m_sM10FrequencyValuesDecimal[1449] = "938.15";

		// Slot 1450 holds 865.70 + 72.50 = "938.20"; going back, 72.50 × 20 = 1450.
		m_sM10FrequencyValuesDecimal[1450] = "938.20";
		m_sM10FrequencyValuesDecimal[1451] = "938.25";
		m_sM10FrequencyValuesDecimal[1452] = "938.30";
		m_sM10FrequencyValuesDecimal[1453] = "938.35";
		m_sM10FrequencyValuesDecimal[1454] = "938.40";
		m_sM10FrequencyValuesDecimal[1455] = "938.45";
		m_sM10FrequencyValuesDecimal[1456] = "938.50";
		m_sM10FrequencyValuesDecimal[1457] = "938.55";
		m_sM10FrequencyValuesDecimal[1458] = "938.60";
		m_sM10FrequencyValuesDecimal[1459] = "938.65";

		m_sM10FrequencyValuesDecimal[1460] = "938.70";
		m_sM10FrequencyValuesDecimal[1461] = "938.75";
		m_sM10FrequencyValuesDecimal[1462] = "938.80";
		m_sM10FrequencyValuesDecimal[1463] = "938.85";
		m_sM10FrequencyValuesDecimal[1464] = "938.90";
		m_sM10FrequencyValuesDecimal[1465] = "938.95";
		m_sM10FrequencyValuesDecimal[1466] = "939.00";
		m_sM10FrequencyValuesDecimal[1467] = "939.05";
		m_sM10FrequencyValuesDecimal[1468] = "939.10";
		m_sM10FrequencyValuesDecimal[1469] = "939.15";

		m_sM10FrequencyValuesDecimal[1470] = "939.20";
		m_sM10FrequencyValuesDecimal[1471] = "939.25";
		m_sM10FrequencyValuesDecimal[1472] = "939.30";
		m_sM10FrequencyValuesDecimal[1473] = "939.35";
		m_sM10FrequencyValuesDecimal[1474] = "939.40";
		m_sM10FrequencyValuesDecimal[1475] = "939.45";
		m_sM10FrequencyValuesDecimal[1476] = "939.50";
		m_sM10FrequencyValuesDecimal[1477] = "939.55";
		m_sM10FrequencyValuesDecimal[1478] = "939.60";
		m_sM10FrequencyValuesDecimal[1479] = "939.65";

		m_sM10FrequencyValuesDecimal[1480] = "939.70";
		m_sM10FrequencyValuesDecimal[1481] = "939.75";
		m_sM10FrequencyValuesDecimal[1482] = "939.80";
		m_sM10FrequencyValuesDecimal[1483] = "939.85";
		m_sM10FrequencyValuesDecimal[1484] = "939.90";
		m_sM10FrequencyValuesDecimal[1485] = "939.95";
		m_sM10FrequencyValuesDecimal[1486] = "940.00";
		m_sM10FrequencyValuesDecimal[1487] = "940.05";
		m_sM10FrequencyValuesDecimal[1488] = "940.10";
		m_sM10FrequencyValuesDecimal[1489] = "940.15";

		m_sM10FrequencyValuesDecimal[1490] = "940.20";
		m_sM10FrequencyValuesDecimal[1491] = "940.25";
		m_sM10FrequencyValuesDecimal[1492] = "940.30";
		m_sM10FrequencyValuesDecimal[1493] = "940.35";
		m_sM10FrequencyValuesDecimal[1494] = "940.40";
		m_sM10FrequencyValuesDecimal[1495] = "940.45";
		m_sM10FrequencyValuesDecimal[1496] = "940.50";
		m_sM10FrequencyValuesDecimal[1497] = "940.55";
		m_sM10FrequencyValuesDecimal[1498] = "940.60";
		m_sM10FrequencyValuesDecimal[1499] = "940.65";

		// Slot 1500 holds "940.70", and 940.00 sits at 6 + 20 × 74 = 1486.
		m_sM10FrequencyValuesDecimal[1500] = "940.70";
		m_sM10FrequencyValuesDecimal[1501] = "940.75";
		m_sM10FrequencyValuesDecimal[1502] = "940.80";
		m_sM10FrequencyValuesDecimal[1503] = "940.85";
		m_sM10FrequencyValuesDecimal[1504] = "940.90";
		m_sM10FrequencyValuesDecimal[1505] = "940.95";
		m_sM10FrequencyValuesDecimal[1506] = "941.00";
		m_sM10FrequencyValuesDecimal[1507] = "941.05";
		m_sM10FrequencyValuesDecimal[1508] = "941.10";
		m_sM10FrequencyValuesDecimal[1509] = "941.15";

		m_sM10FrequencyValuesDecimal[1510] = "941.20";
		m_sM10FrequencyValuesDecimal[1511] = "941.25";
		m_sM10FrequencyValuesDecimal[1512] = "941.30";
		m_sM10FrequencyValuesDecimal[1513] = "941.35";
		m_sM10FrequencyValuesDecimal[1514] = "941.40";
		m_sM10FrequencyValuesDecimal[1515] = "941.45";
		m_sM10FrequencyValuesDecimal[1516] = "941.50";
		m_sM10FrequencyValuesDecimal[1517] = "941.55";
		m_sM10FrequencyValuesDecimal[1518] = "941.60";
		m_sM10FrequencyValuesDecimal[1519] = "941.65";

		m_sM10FrequencyValuesDecimal[1520] = "941.70";
		m_sM10FrequencyValuesDecimal[1521] = "941.75";
		m_sM10FrequencyValuesDecimal[1522] = "941.80";
		m_sM10FrequencyValuesDecimal[1523] = "941.85";
		m_sM10FrequencyValuesDecimal[1524] = "941.90";
		m_sM10FrequencyValuesDecimal[1525] = "941.95";
		m_sM10FrequencyValuesDecimal[1526] = "942.00";
		m_sM10FrequencyValuesDecimal[1527] = "942.05";
		m_sM10FrequencyValuesDecimal[1528] = "942.10";
		m_sM10FrequencyValuesDecimal[1529] = "942.15";

		m_sM10FrequencyValuesDecimal[1530] = "942.20";
		m_sM10FrequencyValuesDecimal[1531] = "942.25";
		m_sM10FrequencyValuesDecimal[1532] = "942.30";
		m_sM10FrequencyValuesDecimal[1533] = "942.35";
		m_sM10FrequencyValuesDecimal[1534] = "942.40";
		m_sM10FrequencyValuesDecimal[1535] = "942.45";
		m_sM10FrequencyValuesDecimal[1536] = "942.50";
		m_sM10FrequencyValuesDecimal[1537] = "942.55";
		m_sM10FrequencyValuesDecimal[1538] = "942.60";
		m_sM10FrequencyValuesDecimal[1539] = "942.65";

		m_sM10FrequencyValuesDecimal[1540] = "942.70";
		m_sM10FrequencyValuesDecimal[1541] = "942.75";
		m_sM10FrequencyValuesDecimal[1542] = "942.80";
		m_sM10FrequencyValuesDecimal[1543] = "942.85";
		m_sM10FrequencyValuesDecimal[1544] = "942.90";
		m_sM10FrequencyValuesDecimal[1545] = "942.95";
		m_sM10FrequencyValuesDecimal[1546] = "943.00";
		m_sM10FrequencyValuesDecimal[1547] = "943.05";
		m_sM10FrequencyValuesDecimal[1548] = "943.10";
		m_sM10FrequencyValuesDecimal[1549] = "943.15";

		// Slot 1550 holds 865.70 + 77.50 = "943.20"; counting in hundredths, 86570 + 5 × 1550 =
		// 94320.
		m_sM10FrequencyValuesDecimal[1550] = "943.20";
		m_sM10FrequencyValuesDecimal[1551] = "943.25";
		m_sM10FrequencyValuesDecimal[1552] = "943.30";
		m_sM10FrequencyValuesDecimal[1553] = "943.35";
		m_sM10FrequencyValuesDecimal[1554] = "943.40";
		m_sM10FrequencyValuesDecimal[1555] = "943.45";
		m_sM10FrequencyValuesDecimal[1556] = "943.50";
		m_sM10FrequencyValuesDecimal[1557] = "943.55";
		m_sM10FrequencyValuesDecimal[1558] = "943.60";
		m_sM10FrequencyValuesDecimal[1559] = "943.65";

		m_sM10FrequencyValuesDecimal[1560] = "943.70";
		m_sM10FrequencyValuesDecimal[1561] = "943.75";
		m_sM10FrequencyValuesDecimal[1562] = "943.80";
		m_sM10FrequencyValuesDecimal[1563] = "943.85";
		m_sM10FrequencyValuesDecimal[1564] = "943.90";
		m_sM10FrequencyValuesDecimal[1565] = "943.95";
		m_sM10FrequencyValuesDecimal[1566] = "944.00";
		m_sM10FrequencyValuesDecimal[1567] = "944.05";
		m_sM10FrequencyValuesDecimal[1568] = "944.10";
		m_sM10FrequencyValuesDecimal[1569] = "944.15";

		m_sM10FrequencyValuesDecimal[1570] = "944.20";
		m_sM10FrequencyValuesDecimal[1571] = "944.25";
		m_sM10FrequencyValuesDecimal[1572] = "944.30";
		m_sM10FrequencyValuesDecimal[1573] = "944.35";
		m_sM10FrequencyValuesDecimal[1574] = "944.40";
		m_sM10FrequencyValuesDecimal[1575] = "944.45";
		m_sM10FrequencyValuesDecimal[1576] = "944.50";
		m_sM10FrequencyValuesDecimal[1577] = "944.55";
		m_sM10FrequencyValuesDecimal[1578] = "944.60";
		m_sM10FrequencyValuesDecimal[1579] = "944.65";

		m_sM10FrequencyValuesDecimal[1580] = "944.70";
		m_sM10FrequencyValuesDecimal[1581] = "944.75";
		m_sM10FrequencyValuesDecimal[1582] = "944.80";
		m_sM10FrequencyValuesDecimal[1583] = "944.85";
		m_sM10FrequencyValuesDecimal[1584] = "944.90";
		m_sM10FrequencyValuesDecimal[1585] = "944.95";
		m_sM10FrequencyValuesDecimal[1586] = "945.00";
		m_sM10FrequencyValuesDecimal[1587] = "945.05";
		m_sM10FrequencyValuesDecimal[1588] = "945.10";
		m_sM10FrequencyValuesDecimal[1589] = "945.15";

		m_sM10FrequencyValuesDecimal[1590] = "945.20";
		m_sM10FrequencyValuesDecimal[1591] = "945.25";
		m_sM10FrequencyValuesDecimal[1592] = "945.30";
		m_sM10FrequencyValuesDecimal[1593] = "945.35";
		m_sM10FrequencyValuesDecimal[1594] = "945.40";
		m_sM10FrequencyValuesDecimal[1595] = "945.45";
		m_sM10FrequencyValuesDecimal[1596] = "945.50";
		m_sM10FrequencyValuesDecimal[1597] = "945.55";
		m_sM10FrequencyValuesDecimal[1598] = "945.60";
		m_sM10FrequencyValuesDecimal[1599] = "945.65";

		// Slot 1600 holds "945.70". From here, 1806 − 1600 = 206 slots remain, covering 206 × 0.05
		// = 10.30 up to 956.00.
		m_sM10FrequencyValuesDecimal[1600] = "945.70";
		m_sM10FrequencyValuesDecimal[1601] = "945.75";
		m_sM10FrequencyValuesDecimal[1602] = "945.80";
		m_sM10FrequencyValuesDecimal[1603] = "945.85";
		m_sM10FrequencyValuesDecimal[1604] = "945.90";
		m_sM10FrequencyValuesDecimal[1605] = "945.95";
		m_sM10FrequencyValuesDecimal[1606] = "946.00";
		m_sM10FrequencyValuesDecimal[1607] = "946.05";
		m_sM10FrequencyValuesDecimal[1608] = "946.10";
		m_sM10FrequencyValuesDecimal[1609] = "946.15";

		m_sM10FrequencyValuesDecimal[1610] = "946.20";
		m_sM10FrequencyValuesDecimal[1611] = "946.25";
		m_sM10FrequencyValuesDecimal[1612] = "946.30";
		m_sM10FrequencyValuesDecimal[1613] = "946.35";
		m_sM10FrequencyValuesDecimal[1614] = "946.40";
		m_sM10FrequencyValuesDecimal[1615] = "946.45";
		m_sM10FrequencyValuesDecimal[1616] = "946.50";
		m_sM10FrequencyValuesDecimal[1617] = "946.55";
		m_sM10FrequencyValuesDecimal[1618] = "946.60";
		m_sM10FrequencyValuesDecimal[1619] = "946.65";

		m_sM10FrequencyValuesDecimal[1620] = "946.70";
		m_sM10FrequencyValuesDecimal[1621] = "946.75";
		m_sM10FrequencyValuesDecimal[1622] = "946.80";
		m_sM10FrequencyValuesDecimal[1623] = "946.85";
		m_sM10FrequencyValuesDecimal[1624] = "946.90";
		m_sM10FrequencyValuesDecimal[1625] = "946.95";
		m_sM10FrequencyValuesDecimal[1626] = "947.00";
		m_sM10FrequencyValuesDecimal[1627] = "947.05";
		m_sM10FrequencyValuesDecimal[1628] = "947.10";
		m_sM10FrequencyValuesDecimal[1629] = "947.15";

		m_sM10FrequencyValuesDecimal[1630] = "947.20";
		m_sM10FrequencyValuesDecimal[1631] = "947.25";
		m_sM10FrequencyValuesDecimal[1632] = "947.30";
		m_sM10FrequencyValuesDecimal[1633] = "947.35";
		m_sM10FrequencyValuesDecimal[1634] = "947.40";
		m_sM10FrequencyValuesDecimal[1635] = "947.45";
		m_sM10FrequencyValuesDecimal[1636] = "947.50";
		m_sM10FrequencyValuesDecimal[1637] = "947.55";
		m_sM10FrequencyValuesDecimal[1638] = "947.60";
		m_sM10FrequencyValuesDecimal[1639] = "947.65";

		m_sM10FrequencyValuesDecimal[1640] = "947.70";
		m_sM10FrequencyValuesDecimal[1641] = "947.75";
		m_sM10FrequencyValuesDecimal[1642] = "947.80";
		m_sM10FrequencyValuesDecimal[1643] = "947.85";
		m_sM10FrequencyValuesDecimal[1644] = "947.90";
		m_sM10FrequencyValuesDecimal[1645] = "947.95";
		m_sM10FrequencyValuesDecimal[1646] = "948.00";
		m_sM10FrequencyValuesDecimal[1647] = "948.05";
		m_sM10FrequencyValuesDecimal[1648] = "948.10";
		m_sM10FrequencyValuesDecimal[1649] = "948.15";

		// Slot 1650 holds 865.70 + 82.50 = "948.20", and 948.00 sits at 6 + 20 × 82 = 1646.
		m_sM10FrequencyValuesDecimal[1650] = "948.20";
		m_sM10FrequencyValuesDecimal[1651] = "948.25";
		m_sM10FrequencyValuesDecimal[1652] = "948.30";
		m_sM10FrequencyValuesDecimal[1653] = "948.35";
		m_sM10FrequencyValuesDecimal[1654] = "948.40";
		m_sM10FrequencyValuesDecimal[1655] = "948.45";
		m_sM10FrequencyValuesDecimal[1656] = "948.50";
		m_sM10FrequencyValuesDecimal[1657] = "948.55";
		m_sM10FrequencyValuesDecimal[1658] = "948.60";
		m_sM10FrequencyValuesDecimal[1659] = "948.65";

		m_sM10FrequencyValuesDecimal[1660] = "948.70";
		m_sM10FrequencyValuesDecimal[1661] = "948.75";
		m_sM10FrequencyValuesDecimal[1662] = "948.80";
		m_sM10FrequencyValuesDecimal[1663] = "948.85";
		m_sM10FrequencyValuesDecimal[1664] = "948.90";
		m_sM10FrequencyValuesDecimal[1665] = "948.95";
		m_sM10FrequencyValuesDecimal[1666] = "949.00";
		m_sM10FrequencyValuesDecimal[1667] = "949.05";
		m_sM10FrequencyValuesDecimal[1668] = "949.10";
		m_sM10FrequencyValuesDecimal[1669] = "949.15";

		m_sM10FrequencyValuesDecimal[1670] = "949.20";
		m_sM10FrequencyValuesDecimal[1671] = "949.25";
		m_sM10FrequencyValuesDecimal[1672] = "949.30";
		m_sM10FrequencyValuesDecimal[1673] = "949.35";
		m_sM10FrequencyValuesDecimal[1674] = "949.40";
		m_sM10FrequencyValuesDecimal[1675] = "949.45";
		m_sM10FrequencyValuesDecimal[1676] = "949.50";
		m_sM10FrequencyValuesDecimal[1677] = "949.55";
		m_sM10FrequencyValuesDecimal[1678] = "949.60";
		m_sM10FrequencyValuesDecimal[1679] = "949.65";

		m_sM10FrequencyValuesDecimal[1680] = "949.70";
		m_sM10FrequencyValuesDecimal[1681] = "949.75";
		m_sM10FrequencyValuesDecimal[1682] = "949.80";
		m_sM10FrequencyValuesDecimal[1683] = "949.85";
		m_sM10FrequencyValuesDecimal[1684] = "949.90";
		m_sM10FrequencyValuesDecimal[1685] = "949.95";
		m_sM10FrequencyValuesDecimal[1686] = "950.00";
		m_sM10FrequencyValuesDecimal[1687] = "950.05";
		m_sM10FrequencyValuesDecimal[1688] = "950.10";
		m_sM10FrequencyValuesDecimal[1689] = "950.15";

		m_sM10FrequencyValuesDecimal[1690] = "950.20";
		m_sM10FrequencyValuesDecimal[1691] = "950.25";
		m_sM10FrequencyValuesDecimal[1692] = "950.30";
		m_sM10FrequencyValuesDecimal[1693] = "950.35";
		m_sM10FrequencyValuesDecimal[1694] = "950.40";
		m_sM10FrequencyValuesDecimal[1695] = "950.45";
		m_sM10FrequencyValuesDecimal[1696] = "950.50";
		m_sM10FrequencyValuesDecimal[1697] = "950.55";
		m_sM10FrequencyValuesDecimal[1698] = "950.60";
		m_sM10FrequencyValuesDecimal[1699] = "950.65";

		// Slot 1700 holds "950.70", and 950.00 sits at 6 + 20 × 84 = 1686.
		m_sM10FrequencyValuesDecimal[1700] = "950.70";
		m_sM10FrequencyValuesDecimal[1701] = "950.75";
		m_sM10FrequencyValuesDecimal[1702] = "950.80";
		m_sM10FrequencyValuesDecimal[1703] = "950.85";
		m_sM10FrequencyValuesDecimal[1704] = "950.90";
		m_sM10FrequencyValuesDecimal[1705] = "950.95";
		m_sM10FrequencyValuesDecimal[1706] = "951.00";
		m_sM10FrequencyValuesDecimal[1707] = "951.05";
		m_sM10FrequencyValuesDecimal[1708] = "951.10";
		m_sM10FrequencyValuesDecimal[1709] = "951.15";

		m_sM10FrequencyValuesDecimal[1710] = "951.20";
		m_sM10FrequencyValuesDecimal[1711] = "951.25";
		m_sM10FrequencyValuesDecimal[1712] = "951.30";
		m_sM10FrequencyValuesDecimal[1713] = "951.35";
		m_sM10FrequencyValuesDecimal[1714] = "951.40";
		m_sM10FrequencyValuesDecimal[1715] = "951.45";
		m_sM10FrequencyValuesDecimal[1716] = "951.50";
		m_sM10FrequencyValuesDecimal[1717] = "951.55";
		m_sM10FrequencyValuesDecimal[1718] = "951.60";
		m_sM10FrequencyValuesDecimal[1719] = "951.65";

		m_sM10FrequencyValuesDecimal[1720] = "951.70";
		m_sM10FrequencyValuesDecimal[1721] = "951.75";
		m_sM10FrequencyValuesDecimal[1722] = "951.80";
		m_sM10FrequencyValuesDecimal[1723] = "951.85";
		m_sM10FrequencyValuesDecimal[1724] = "951.90";
		m_sM10FrequencyValuesDecimal[1725] = "951.95";
		m_sM10FrequencyValuesDecimal[1726] = "952.00";
		m_sM10FrequencyValuesDecimal[1727] = "952.05";
		m_sM10FrequencyValuesDecimal[1728] = "952.10";
		m_sM10FrequencyValuesDecimal[1729] = "952.15";

		m_sM10FrequencyValuesDecimal[1730] = "952.20";
		m_sM10FrequencyValuesDecimal[1731] = "952.25";
		m_sM10FrequencyValuesDecimal[1732] = "952.30";
		m_sM10FrequencyValuesDecimal[1733] = "952.35";
		m_sM10FrequencyValuesDecimal[1734] = "952.40";
		m_sM10FrequencyValuesDecimal[1735] = "952.45";
		m_sM10FrequencyValuesDecimal[1736] = "952.50";
		m_sM10FrequencyValuesDecimal[1737] = "952.55";
		m_sM10FrequencyValuesDecimal[1738] = "952.60";
		m_sM10FrequencyValuesDecimal[1739] = "952.65";

		m_sM10FrequencyValuesDecimal[1740] = "952.70";
		m_sM10FrequencyValuesDecimal[1741] = "952.75";
		m_sM10FrequencyValuesDecimal[1742] = "952.80";
		m_sM10FrequencyValuesDecimal[1743] = "952.85";
		m_sM10FrequencyValuesDecimal[1744] = "952.90";
		m_sM10FrequencyValuesDecimal[1745] = "952.95";
		m_sM10FrequencyValuesDecimal[1746] = "953.00";
		m_sM10FrequencyValuesDecimal[1747] = "953.05";
		m_sM10FrequencyValuesDecimal[1748] = "953.10";
		m_sM10FrequencyValuesDecimal[1749] = "953.15";

		// Slot 1750 holds 865.70 + 87.50 = "953.20"; 56 slots remain above it, ending at slot
		// 1806.
		m_sM10FrequencyValuesDecimal[1750] = "953.20";
		m_sM10FrequencyValuesDecimal[1751] = "953.25";
		m_sM10FrequencyValuesDecimal[1752] = "953.30";
		m_sM10FrequencyValuesDecimal[1753] = "953.35";
		m_sM10FrequencyValuesDecimal[1754] = "953.40";
		m_sM10FrequencyValuesDecimal[1755] = "953.45";
		m_sM10FrequencyValuesDecimal[1756] = "953.50";
		m_sM10FrequencyValuesDecimal[1757] = "953.55";
		m_sM10FrequencyValuesDecimal[1758] = "953.60";
		m_sM10FrequencyValuesDecimal[1759] = "953.65";

		m_sM10FrequencyValuesDecimal[1760] = "953.70";
		m_sM10FrequencyValuesDecimal[1761] = "953.75";
		m_sM10FrequencyValuesDecimal[1762] = "953.80";
		m_sM10FrequencyValuesDecimal[1763] = "953.85";
		m_sM10FrequencyValuesDecimal[1764] = "953.90";
		m_sM10FrequencyValuesDecimal[1765] = "953.95";
		m_sM10FrequencyValuesDecimal[1766] = "954.00";
		m_sM10FrequencyValuesDecimal[1767] = "954.05";
		m_sM10FrequencyValuesDecimal[1768] = "954.10";
		m_sM10FrequencyValuesDecimal[1769] = "954.15";

		m_sM10FrequencyValuesDecimal[1770] = "954.20";
		m_sM10FrequencyValuesDecimal[1771] = "954.25";
		m_sM10FrequencyValuesDecimal[1772] = "954.30";
		m_sM10FrequencyValuesDecimal[1773] = "954.35";
		m_sM10FrequencyValuesDecimal[1774] = "954.40";
		m_sM10FrequencyValuesDecimal[1775] = "954.45";
		m_sM10FrequencyValuesDecimal[1776] = "954.50";
		m_sM10FrequencyValuesDecimal[1777] = "954.55";
		m_sM10FrequencyValuesDecimal[1778] = "954.60";
		m_sM10FrequencyValuesDecimal[1779] = "954.65";

		m_sM10FrequencyValuesDecimal[1780] = "954.70";
		m_sM10FrequencyValuesDecimal[1781] = "954.75";
		m_sM10FrequencyValuesDecimal[1782] = "954.80";
		m_sM10FrequencyValuesDecimal[1783] = "954.85";
		m_sM10FrequencyValuesDecimal[1784] = "954.90";
		m_sM10FrequencyValuesDecimal[1785] = "954.95";
		m_sM10FrequencyValuesDecimal[1786] = "955.00";
		m_sM10FrequencyValuesDecimal[1787] = "955.05";
		m_sM10FrequencyValuesDecimal[1788] = "955.10";
		m_sM10FrequencyValuesDecimal[1789] = "955.15";

		m_sM10FrequencyValuesDecimal[1790] = "955.20";
		m_sM10FrequencyValuesDecimal[1791] = "955.25";
		m_sM10FrequencyValuesDecimal[1792] = "955.30";
		m_sM10FrequencyValuesDecimal[1793] = "955.35";
		m_sM10FrequencyValuesDecimal[1794] = "955.40";
		m_sM10FrequencyValuesDecimal[1795] = "955.45";
		m_sM10FrequencyValuesDecimal[1796] = "955.50";
		m_sM10FrequencyValuesDecimal[1797] = "955.55";
		m_sM10FrequencyValuesDecimal[1798] = "955.60";
		m_sM10FrequencyValuesDecimal[1799] = "955.65";

		// Slots 1800 to 1806 are the last seven and run from "955.70" to "956.00". This final run
		// stops short of ten because the array length, 1807, ends at slot 1806.
		m_sM10FrequencyValuesDecimal[1800] = "955.70";
		m_sM10FrequencyValuesDecimal[1801] = "955.75";
		m_sM10FrequencyValuesDecimal[1802] = "955.80";
		m_sM10FrequencyValuesDecimal[1803] = "955.85";
		m_sM10FrequencyValuesDecimal[1804] = "955.90";
		m_sM10FrequencyValuesDecimal[1805] = "955.95";
		// Slot 1806 is the final index and holds the upper bound, "956.00", which is also the
		// whole number at 6 + 20 × 90 = 1806. Adding an entry past it requires declaring the array
		// larger first; otherwise the assignment throws during type initialization.
		m_sM10FrequencyValuesDecimal[1806] = "956.00";
	}
}
}
