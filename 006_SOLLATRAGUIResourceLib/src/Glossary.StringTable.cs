/*
 * Gives glossary numbers names that code can refer to. StringTable.ID holds int constants whose
 * names repeat their values, listed in ascending order. GLOSSARY_ID repeats four of those numbers
 * as enum members. StringId names four further numbers, 4570 to 4573, that have no constant in ID.
 * Nothing in this file ties any text to a number.
 */
namespace SOLLATRA.GUIResourceLib
{
	/// <summary>
	/// Glossary IDs (see Glossary.GetString).
	/// </summary>
	public static class StringTable
	{
		/// <summary>
		/// Glossary ID constants, named after their number.
		/// </summary>
		public static class ID
		{
			/// <summary>
			/// Being const, each value is copied into the code that uses it at compile time, so
			/// changing a value here means rebuilding every assembly that refers to it. A new ID
			/// should keep the ascending order and a name equal to its value.
			/// </summary>
			public const int ID1028 = 1028;
			public const int ID1034 = 1034;
			public const int ID1038 = 1038;
			public const int ID1043 = 1043;
			public const int ID1069 = 1069;
			public const int ID1070 = 1070;
			public const int ID1071 = 1071;
			public const int ID1072 = 1072;
			public const int ID1073 = 1073;
			public const int ID1074 = 1074;
			public const int ID1075 = 1075;
			public const int ID1076 = 1076;
			public const int ID1077 = 1077;
			public const int ID1078 = 1078;
			public const int ID1079 = 1079;
			public const int ID1080 = 1080;
			public const int ID1081 = 1081;
			public const int ID1082 = 1082;
			public const int ID1083 = 1083;
			public const int ID1085 = 1085;
			public const int ID1086 = 1086;
			public const int ID1087 = 1087;
			public const int ID1088 = 1088;
			public const int ID1089 = 1089;
			public const int ID1090 = 1090;
			public const int ID1091 = 1091;
			public const int ID1092 = 1092;
			public const int ID1093 = 1093;
			public const int ID1094 = 1094;
			public const int ID1095 = 1095;
			public const int ID1096 = 1096;
			public const int ID1097 = 1097;
			public const int ID1098 = 1098;
			public const int ID1099 = 1099;
			public const int ID1102 = 1102;
			public const int ID1103 = 1103;
			public const int ID1168 = 1168;
			public const int ID1211 = 1211;
			public const int ID1212 = 1212;
			public const int ID1213 = 1213;
			public const int ID1460 = 1460;
			public const int ID1546 = 1546;
			public const int ID1563 = 1563;
			public const int ID1588 = 1588;
			public const int ID1589 = 1589;
			public const int ID1591 = 1591;
			public const int ID1592 = 1592;
			public const int ID1593 = 1593;
			public const int ID1594 = 1594;
			public const int ID1595 = 1595;
			public const int ID1596 = 1596;
			public const int ID1597 = 1597;
			public const int ID1598 = 1598;
			public const int ID1599 = 1599;
			public const int ID1600 = 1600;
			public const int ID1601 = 1601;
			public const int ID1602 = 1602;
			public const int ID1603 = 1603;
			public const int ID1604 = 1604;
			public const int ID1605 = 1605;
			public const int ID1606 = 1606;
			public const int ID1607 = 1607;
			public const int ID1608 = 1608;
			public const int ID1609 = 1609;
			public const int ID1610 = 1610;
			public const int ID1611 = 1611;
			public const int ID1612 = 1612;
			public const int ID1613 = 1613;
			public const int ID1614 = 1614;
			public const int ID1615 = 1615;
			public const int ID1616 = 1616;
			public const int ID1618 = 1618;
			public const int ID1621 = 1621;
			public const int ID1622 = 1622;
			public const int ID1623 = 1623;
			public const int ID1624 = 1624;
			public const int ID1625 = 1625;
			public const int ID1626 = 1626;
			public const int ID1627 = 1627;
			public const int ID1628 = 1628;
			public const int ID1629 = 1629;
			public const int ID1630 = 1630;
			public const int ID1631 = 1631;
			public const int ID1632 = 1632;
			public const int ID1633 = 1633;
			public const int ID1634 = 1634;
			public const int ID1635 = 1635;
			public const int ID1636 = 1636;
			public const int ID1637 = 1637;
			public const int ID1639 = 1639;
			public const int ID1640 = 1640;
			public const int ID1642 = 1642;
			public const int ID1643 = 1643;
			public const int ID1644 = 1644;
			public const int ID1645 = 1645;
			public const int ID1647 = 1647;
			public const int ID1648 = 1648;
			public const int ID1649 = 1649;
			public const int ID1651 = 1651;
			public const int ID1652 = 1652;
			public const int ID1653 = 1653;
			public const int ID1689 = 1689;
			public const int ID1692 = 1692;
			public const int ID1729 = 1729;
			public const int ID1734 = 1734;
			public const int ID1735 = 1735;
			public const int ID1736 = 1736;
			public const int ID1737 = 1737;
			/// <summary>
			/// Gaps in the sequence, such as the step from 1737 to 2691, are numbers that have no
			/// constant in this class.
			/// </summary>
			public const int ID2691 = 2691;
			public const int ID2784 = 2784;
			public const int ID2804 = 2804;
			public const int ID2894 = 2894;
			public const int ID2994 = 2994;
			public const int ID2995 = 2995;
			public const int ID3108 = 3108;
			public const int ID3112 = 3112;
			public const int ID3344 = 3344;
			public const int ID3345 = 3345;
			public const int ID3346 = 3346;
			public const int ID3347 = 3347;
			public const int ID3406 = 3406;
			public const int ID3407 = 3407;
			public const int ID3457 = 3457;
			public const int ID3458 = 3458;
			public const int ID3459 = 3459;
			public const int ID3468 = 3468;
			public const int ID3678 = 3678;
			public const int ID3682 = 3682;
			public const int ID3683 = 3683;
			public const int ID3684 = 3684;
			public const int ID3685 = 3685;
			public const int ID3686 = 3686;
			public const int ID3687 = 3687;
			public const int ID3688 = 3688;
			public const int ID3689 = 3689;
			public const int ID3690 = 3690;
			public const int ID3691 = 3691;
			public const int ID3692 = 3692;
			public const int ID3693 = 3693;
			public const int ID3694 = 3694;
			public const int ID3887 = 3887;
			public const int ID3891 = 3891;
			public const int ID3930 = 3930;
			public const int ID3931 = 3931;
			public const int ID4064 = 4064;
			public const int ID4209 = 4209;
			public const int ID4232 = 4232;
			public const int ID4233 = 4233;
			public const int ID4234 = 4234;
			public const int ID4254 = 4254;
			public const int ID4303 = 4303;
			public const int ID4304 = 4304;
			public const int ID4305 = 4305;
			public const int ID4436 = 4436;
			public const int ID4549 = 4549;
			public const int ID4550 = 4550;
			public const int ID4551 = 4551;
			public const int ID4552 = 4552;
			public const int ID4553 = 4553;
			public const int ID4554 = 4554;
			public const int ID4555 = 4555;
			public const int ID4556 = 4556;
			public const int ID4557 = 4557;
			public const int ID4558 = 4558;
			public const int ID4559 = 4559;
			public const int ID4560 = 4560;
			public const int ID4561 = 4561;
			/// <summary>
			/// ID4562 is the highest constant, just below the 4570 at which StringId starts.
			/// </summary>
			public const int ID4562 = 4562;
		}
	}

	/// <summary>
	/// Glossary IDs, named after their number.
	/// </summary>
	public enum GLOSSARY_ID
	{
		/// <summary>
		/// These four values equal ID1096, ID1097, ID1102 and ID1635. The enum is int-based, so a
		/// cast gives the glossary number: (int)GLOSSARY_ID.GLOSSARY_ID_1102 is 1102.
		/// default(GLOSSARY_ID) is 0, which matches no member.
		/// </summary>
		GLOSSARY_ID_1096 = 1096,
		GLOSSARY_ID_1097 = 1097,
		GLOSSARY_ID_1102 = 1102,
		GLOSSARY_ID_1635 = 1635,
	}

	/// <summary>
	/// Glossary IDs of the application title and the wait messages.
	/// </summary>
	public enum StringId
	{
		/// <summary>
		/// The values run 4570 to 4573 in sequence. A cast to int gives the glossary number, so
		/// (int)StringId.CST_MSG_UPLOADING is 4572. Unlike the ID constants, these are enum members
		/// and need that cast wherever an int is expected.
		/// </summary>
		CST_APP_TITLE = 4570,
		CST_MSG_SEND_RECEIVE_WAIT = 4571,
		CST_MSG_UPLOADING = 4572,
		/// <summary>
		/// A member added after this one without an explicit value would get 4574, one more than
		/// the member before it.
		/// </summary>
		FILE_OPERATION_END = 4573,
	}
}
