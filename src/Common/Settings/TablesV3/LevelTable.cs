/*
 * Turns level-indexed integer tables into per-level lookups for experience, limits and costs. Each
 * LevelTable.Row holds up to 340 integer columns, and Row.Value reads one of them by building the
 * key "level_" plus the level number, returning -1 when that lookup is null. The outer table's
 * helpers pick a row by a fixed Id (10–13, 23–27, 30, 51–60) and pass the level through to Value,
 * while GetLevelByExp scans those values to turn experience into a level. Two nested tables are
 * fetched from TableManager on first use and cached in fields. Unlock rows resolve their talk ids
 * through PBSettingsV3.Level.StringLevelUnlock, so that table must be loadable when GotoTalk or
 * GetTalks runs.
 */
using System;
using System.Collections.Generic;
using Engine.TableV3;
using Newtonsoft.Json;

namespace Common.Settings.TablesV3
{
	/// <summary>
	/// Rows are addressed by Id through the base indexer (this[id]) in the helpers below, and each
	/// Id selects one per-level curve, such as rows 51 to 60 for the ten born values GetExp
	/// accepts.
	/// </summary>
	public class LevelTable : TableBase<LevelTable.Row>
	{
		/// <summary>
		/// One row is one curve: an Id, two integer header columns, then one integer per level from
		/// 1 to 340.
		/// </summary>
		public class Row : TableRowBase
		{
			[JsonName(0)]
			public override int Id { get; set; }

			/// <summary>
			/// Name and Type are plain integers that nothing in this file reads.
			/// </summary>
			[JsonName(1)]
			public int Name { get; set; }

			[JsonName(2)]
			public int Type { get; set; }

			/// <summary>
			/// Column positions run two ahead of the level number: Level1 is position 3, Level100
			/// is 102 and Level340 is 342.
			/// </summary>
			[JsonName(3)]
			public int Level1 { get; set; }

			[JsonName(4)]
			public int Level2 { get; set; }

			[JsonName(5)]
			public int Level3 { get; set; }

			[JsonName(6)]
			public int Level4 { get; set; }

			[JsonName(7)]
			public int Level5 { get; set; }

			[JsonName(8)]
			public int Level6 { get; set; }

			[JsonName(9)]
			public int Level7 { get; set; }

			[JsonName(10)]
			public int Level8 { get; set; }

			[JsonName(11)]
			public int Level9 { get; set; }

			[JsonName(12)]
			public int Level10 { get; set; }

			[JsonName(13)]
			public int Level11 { get; set; }

			[JsonName(14)]
			public int Level12 { get; set; }

			[JsonName(15)]
			public int Level13 { get; set; }

			[JsonName(16)]
			public int Level14 { get; set; }

			[JsonName(17)]
			public int Level15 { get; set; }

			[JsonName(18)]
			public int Level16 { get; set; }

			[JsonName(19)]
			public int Level17 { get; set; }

			[JsonName(20)]
			public int Level18 { get; set; }

			[JsonName(21)]
			public int Level19 { get; set; }

			[JsonName(22)]
			public int Level20 { get; set; }

			[JsonName(23)]
			public int Level21 { get; set; }

			[JsonName(24)]
			public int Level22 { get; set; }

			[JsonName(25)]
			public int Level23 { get; set; }

			[JsonName(26)]
			public int Level24 { get; set; }

			[JsonName(27)]
			public int Level25 { get; set; }

			[JsonName(28)]
			public int Level26 { get; set; }

			[JsonName(29)]
			public int Level27 { get; set; }

			[JsonName(30)]
			public int Level28 { get; set; }

			[JsonName(31)]
			public int Level29 { get; set; }

			[JsonName(32)]
			public int Level30 { get; set; }

			[JsonName(33)]
			public int Level31 { get; set; }

			[JsonName(34)]
			public int Level32 { get; set; }

			[JsonName(35)]
			public int Level33 { get; set; }

			[JsonName(36)]
			public int Level34 { get; set; }

			[JsonName(37)]
			public int Level35 { get; set; }

			[JsonName(38)]
			public int Level36 { get; set; }

			[JsonName(39)]
			public int Level37 { get; set; }

			[JsonName(40)]
			public int Level38 { get; set; }

			[JsonName(41)]
			public int Level39 { get; set; }

			[JsonName(42)]
			public int Level40 { get; set; }

			[JsonName(43)]
			public int Level41 { get; set; }

			[JsonName(44)]
			public int Level42 { get; set; }

			[JsonName(45)]
			public int Level43 { get; set; }

			[JsonName(46)]
			public int Level44 { get; set; }

			[JsonName(47)]
			public int Level45 { get; set; }

			[JsonName(48)]
			public int Level46 { get; set; }

			[JsonName(49)]
			public int Level47 { get; set; }

			[JsonName(50)]
			public int Level48 { get; set; }

			[JsonName(51)]
			public int Level49 { get; set; }

			[JsonName(52)]
			public int Level50 { get; set; }

			[JsonName(53)]
			public int Level51 { get; set; }

			[JsonName(54)]
			public int Level52 { get; set; }

			[JsonName(55)]
			public int Level53 { get; set; }

			[JsonName(56)]
			public int Level54 { get; set; }

			[JsonName(57)]
			public int Level55 { get; set; }

			[JsonName(58)]
			public int Level56 { get; set; }

			[JsonName(59)]
			public int Level57 { get; set; }

			[JsonName(60)]
			public int Level58 { get; set; }

			[JsonName(61)]
			public int Level59 { get; set; }

			[JsonName(62)]
			public int Level60 { get; set; }

			[JsonName(63)]
			public int Level61 { get; set; }

			[JsonName(64)]
			public int Level62 { get; set; }

			[JsonName(65)]
			public int Level63 { get; set; }

			[JsonName(66)]
			public int Level64 { get; set; }

			[JsonName(67)]
			public int Level65 { get; set; }

			[JsonName(68)]
			public int Level66 { get; set; }

			[JsonName(69)]
			public int Level67 { get; set; }

			[JsonName(70)]
			public int Level68 { get; set; }

			[JsonName(71)]
			public int Level69 { get; set; }

			[JsonName(72)]
			public int Level70 { get; set; }

			[JsonName(73)]
			public int Level71 { get; set; }

			[JsonName(74)]
			public int Level72 { get; set; }

			[JsonName(75)]
			public int Level73 { get; set; }

			[JsonName(76)]
			public int Level74 { get; set; }

			[JsonName(77)]
			public int Level75 { get; set; }

			[JsonName(78)]
			public int Level76 { get; set; }

			[JsonName(79)]
			public int Level77 { get; set; }

			[JsonName(80)]
			public int Level78 { get; set; }

			[JsonName(81)]
			public int Level79 { get; set; }

			[JsonName(82)]
			public int Level80 { get; set; }

			[JsonName(83)]
			public int Level81 { get; set; }

			[JsonName(84)]
			public int Level82 { get; set; }

			[JsonName(85)]
			public int Level83 { get; set; }

			[JsonName(86)]
			public int Level84 { get; set; }

			[JsonName(87)]
			public int Level85 { get; set; }

			[JsonName(88)]
			public int Level86 { get; set; }

			[JsonName(89)]
			public int Level87 { get; set; }

			[JsonName(90)]
			public int Level88 { get; set; }

			[JsonName(91)]
			public int Level89 { get; set; }

			[JsonName(92)]
			public int Level90 { get; set; }

			[JsonName(93)]
			public int Level91 { get; set; }

			[JsonName(94)]
			public int Level92 { get; set; }

			[JsonName(95)]
			public int Level93 { get; set; }

			[JsonName(96)]
			public int Level94 { get; set; }

			[JsonName(97)]
			public int Level95 { get; set; }

			[JsonName(98)]
			public int Level96 { get; set; }

			[JsonName(99)]
			public int Level97 { get; set; }

			[JsonName(100)]
			public int Level98 { get; set; }

			[JsonName(101)]
			public int Level99 { get; set; }

			[JsonName(102)]
			public int Level100 { get; set; }

			[JsonName(103)]
			public int Level101 { get; set; }

			[JsonName(104)]
			public int Level102 { get; set; }

			[JsonName(105)]
			public int Level103 { get; set; }

			[JsonName(106)]
			public int Level104 { get; set; }

			[JsonName(107)]
			public int Level105 { get; set; }

			[JsonName(108)]
			public int Level106 { get; set; }

			[JsonName(109)]
			public int Level107 { get; set; }

			[JsonName(110)]
			public int Level108 { get; set; }

			[JsonName(111)]
			public int Level109 { get; set; }

			[JsonName(112)]
			public int Level110 { get; set; }

			[JsonName(113)]
			public int Level111 { get; set; }

			[JsonName(114)]
			public int Level112 { get; set; }

			[JsonName(115)]
			public int Level113 { get; set; }

			[JsonName(116)]
			public int Level114 { get; set; }

			[JsonName(117)]
			public int Level115 { get; set; }

			[JsonName(118)]
			public int Level116 { get; set; }

			[JsonName(119)]
			public int Level117 { get; set; }

			[JsonName(120)]
			public int Level118 { get; set; }

			[JsonName(121)]
			public int Level119 { get; set; }

			[JsonName(122)]
			public int Level120 { get; set; }

			[JsonName(123)]
			public int Level121 { get; set; }

			[JsonName(124)]
			public int Level122 { get; set; }

			[JsonName(125)]
			public int Level123 { get; set; }

			[JsonName(126)]
			public int Level124 { get; set; }

			[JsonName(127)]
			public int Level125 { get; set; }

			[JsonName(128)]
			public int Level126 { get; set; }

			[JsonName(129)]
			public int Level127 { get; set; }

			[JsonName(130)]
			public int Level128 { get; set; }

			[JsonName(131)]
			public int Level129 { get; set; }

			[JsonName(132)]
			public int Level130 { get; set; }

			[JsonName(133)]
			public int Level131 { get; set; }

			[JsonName(134)]
			public int Level132 { get; set; }

			[JsonName(135)]
			public int Level133 { get; set; }

			[JsonName(136)]
			public int Level134 { get; set; }

			[JsonName(137)]
			public int Level135 { get; set; }

			[JsonName(138)]
			public int Level136 { get; set; }

			[JsonName(139)]
			public int Level137 { get; set; }

			[JsonName(140)]
			public int Level138 { get; set; }

			[JsonName(141)]
			public int Level139 { get; set; }

			[JsonName(142)]
			public int Level140 { get; set; }

			[JsonName(143)]
			public int Level141 { get; set; }

			[JsonName(144)]
			public int Level142 { get; set; }

			[JsonName(145)]
			public int Level143 { get; set; }

			[JsonName(146)]
			public int Level144 { get; set; }

			[JsonName(147)]
			public int Level145 { get; set; }

			[JsonName(148)]
			public int Level146 { get; set; }

			[JsonName(149)]
			public int Level147 { get; set; }

			[JsonName(150)]
			public int Level148 { get; set; }

			[JsonName(151)]
			public int Level149 { get; set; }

			[JsonName(152)]
			public int Level150 { get; set; }

			[JsonName(153)]
			public int Level151 { get; set; }

			[JsonName(154)]
			public int Level152 { get; set; }

			[JsonName(155)]
			public int Level153 { get; set; }

			[JsonName(156)]
			public int Level154 { get; set; }

			[JsonName(157)]
			public int Level155 { get; set; }

			[JsonName(158)]
			public int Level156 { get; set; }

			[JsonName(159)]
			public int Level157 { get; set; }

			[JsonName(160)]
			public int Level158 { get; set; }

			[JsonName(161)]
			public int Level159 { get; set; }

			[JsonName(162)]
			public int Level160 { get; set; }

			[JsonName(163)]
			public int Level161 { get; set; }

			[JsonName(164)]
			public int Level162 { get; set; }

			[JsonName(165)]
			public int Level163 { get; set; }

			[JsonName(166)]
			public int Level164 { get; set; }

			[JsonName(167)]
			public int Level165 { get; set; }

			[JsonName(168)]
			public int Level166 { get; set; }

			[JsonName(169)]
			public int Level167 { get; set; }

			[JsonName(170)]
			public int Level168 { get; set; }

			[JsonName(171)]
			public int Level169 { get; set; }

			[JsonName(172)]
			public int Level170 { get; set; }

			[JsonName(173)]
			public int Level171 { get; set; }

			[JsonName(174)]
			public int Level172 { get; set; }

			[JsonName(175)]
			public int Level173 { get; set; }

			[JsonName(176)]
			public int Level174 { get; set; }

			[JsonName(177)]
			public int Level175 { get; set; }

			[JsonName(178)]
			public int Level176 { get; set; }

			[JsonName(179)]
			public int Level177 { get; set; }

			[JsonName(180)]
			public int Level178 { get; set; }

			[JsonName(181)]
			public int Level179 { get; set; }

			[JsonName(182)]
			public int Level180 { get; set; }

			[JsonName(183)]
			public int Level181 { get; set; }

			[JsonName(184)]
			public int Level182 { get; set; }

			[JsonName(185)]
			public int Level183 { get; set; }

			[JsonName(186)]
			public int Level184 { get; set; }

			[JsonName(187)]
			public int Level185 { get; set; }

			[JsonName(188)]
			public int Level186 { get; set; }

			[JsonName(189)]
			public int Level187 { get; set; }

			[JsonName(190)]
			public int Level188 { get; set; }

			[JsonName(191)]
			public int Level189 { get; set; }

			[JsonName(192)]
			public int Level190 { get; set; }

			[JsonName(193)]
			public int Level191 { get; set; }

			[JsonName(194)]
			public int Level192 { get; set; }

			[JsonName(195)]
			public int Level193 { get; set; }

			[JsonName(196)]
			public int Level194 { get; set; }

			[JsonName(197)]
			public int Level195 { get; set; }

			[JsonName(198)]
			public int Level196 { get; set; }

			[JsonName(199)]
			public int Level197 { get; set; }

			[JsonName(200)]
			public int Level198 { get; set; }

			[JsonName(201)]
			public int Level199 { get; set; }

			[JsonName(202)]
			public int Level200 { get; set; }

			[JsonName(203)]
			public int Level201 { get; set; }

			[JsonName(204)]
			public int Level202 { get; set; }

			[JsonName(205)]
			public int Level203 { get; set; }

			[JsonName(206)]
			public int Level204 { get; set; }

			[JsonName(207)]
			public int Level205 { get; set; }

			[JsonName(208)]
			public int Level206 { get; set; }

			[JsonName(209)]
			public int Level207 { get; set; }

			[JsonName(210)]
			public int Level208 { get; set; }

			[JsonName(211)]
			public int Level209 { get; set; }

			[JsonName(212)]
			public int Level210 { get; set; }

			[JsonName(213)]
			public int Level211 { get; set; }

			[JsonName(214)]
			public int Level212 { get; set; }

			[JsonName(215)]
			public int Level213 { get; set; }

			[JsonName(216)]
			public int Level214 { get; set; }

			[JsonName(217)]
			public int Level215 { get; set; }

			[JsonName(218)]
			public int Level216 { get; set; }

			[JsonName(219)]
			public int Level217 { get; set; }

			[JsonName(220)]
			public int Level218 { get; set; }

			[JsonName(221)]
			public int Level219 { get; set; }

			[JsonName(222)]
			public int Level220 { get; set; }

			[JsonName(223)]
			public int Level221 { get; set; }

			[JsonName(224)]
			public int Level222 { get; set; }

			[JsonName(225)]
			public int Level223 { get; set; }

			[JsonName(226)]
			public int Level224 { get; set; }

			[JsonName(227)]
			public int Level225 { get; set; }

			[JsonName(228)]
			public int Level226 { get; set; }

			[JsonName(229)]
			public int Level227 { get; set; }

			[JsonName(230)]
			public int Level228 { get; set; }

			[JsonName(231)]
			public int Level229 { get; set; }

			[JsonName(232)]
			public int Level230 { get; set; }

			[JsonName(233)]
			public int Level231 { get; set; }

			[JsonName(234)]
			public int Level232 { get; set; }

			[JsonName(235)]
			public int Level233 { get; set; }

			[JsonName(236)]
			public int Level234 { get; set; }

			[JsonName(237)]
			public int Level235 { get; set; }

			[JsonName(238)]
			public int Level236 { get; set; }

			[JsonName(239)]
			public int Level237 { get; set; }

			[JsonName(240)]
			public int Level238 { get; set; }

			[JsonName(241)]
			public int Level239 { get; set; }

			[JsonName(242)]
			public int Level240 { get; set; }

			[JsonName(243)]
			public int Level241 { get; set; }

			[JsonName(244)]
			public int Level242 { get; set; }

			[JsonName(245)]
			public int Level243 { get; set; }

			[JsonName(246)]
			public int Level244 { get; set; }

			[JsonName(247)]
			public int Level245 { get; set; }

			[JsonName(248)]
			public int Level246 { get; set; }

			[JsonName(249)]
			public int Level247 { get; set; }

			[JsonName(250)]
			public int Level248 { get; set; }

			[JsonName(251)]
			public int Level249 { get; set; }

			[JsonName(252)]
			public int Level250 { get; set; }

			[JsonName(253)]
			public int Level251 { get; set; }

			[JsonName(254)]
			public int Level252 { get; set; }

			[JsonName(255)]
			public int Level253 { get; set; }

			[JsonName(256)]
			public int Level254 { get; set; }

			[JsonName(257)]
			public int Level255 { get; set; }

			[JsonName(258)]
			public int Level256 { get; set; }

			[JsonName(259)]
			public int Level257 { get; set; }

			[JsonName(260)]
			public int Level258 { get; set; }

			[JsonName(261)]
			public int Level259 { get; set; }

			[JsonName(262)]
			public int Level260 { get; set; }

			[JsonName(263)]
			public int Level261 { get; set; }

			[JsonName(264)]
			public int Level262 { get; set; }

			[JsonName(265)]
			public int Level263 { get; set; }

			[JsonName(266)]
			public int Level264 { get; set; }

			[JsonName(267)]
			public int Level265 { get; set; }

			[JsonName(268)]
			public int Level266 { get; set; }

			[JsonName(269)]
			public int Level267 { get; set; }

			[JsonName(270)]
			public int Level268 { get; set; }

			[JsonName(271)]
			public int Level269 { get; set; }

			[JsonName(272)]
			public int Level270 { get; set; }

			[JsonName(273)]
			public int Level271 { get; set; }

			[JsonName(274)]
			public int Level272 { get; set; }

			[JsonName(275)]
			public int Level273 { get; set; }

			[JsonName(276)]
			public int Level274 { get; set; }

			[JsonName(277)]
			public int Level275 { get; set; }

			[JsonName(278)]
			public int Level276 { get; set; }

			[JsonName(279)]
			public int Level277 { get; set; }

			[JsonName(280)]
			public int Level278 { get; set; }

			[JsonName(281)]
			public int Level279 { get; set; }

			[JsonName(282)]
			public int Level280 { get; set; }

			[JsonName(283)]
			public int Level281 { get; set; }

			[JsonName(284)]
			public int Level282 { get; set; }

			[JsonName(285)]
			public int Level283 { get; set; }

			[JsonName(286)]
			public int Level284 { get; set; }

			[JsonName(287)]
			public int Level285 { get; set; }

			[JsonName(288)]
			public int Level286 { get; set; }

			[JsonName(289)]
			public int Level287 { get; set; }

			[JsonName(290)]
			public int Level288 { get; set; }

			[JsonName(291)]
			public int Level289 { get; set; }

			[JsonName(292)]
			public int Level290 { get; set; }

			[JsonName(293)]
			public int Level291 { get; set; }

			[JsonName(294)]
			public int Level292 { get; set; }

			[JsonName(295)]
			public int Level293 { get; set; }

			[JsonName(296)]
			public int Level294 { get; set; }

			[JsonName(297)]
			public int Level295 { get; set; }

			[JsonName(298)]
			public int Level296 { get; set; }

			[JsonName(299)]
			public int Level297 { get; set; }

			[JsonName(300)]
			public int Level298 { get; set; }

			[JsonName(301)]
			public int Level299 { get; set; }

			[JsonName(302)]
			public int Level300 { get; set; }

			[JsonName(303)]
			public int Level301 { get; set; }

			[JsonName(304)]
			public int Level302 { get; set; }

			[JsonName(305)]
			public int Level303 { get; set; }

			[JsonName(306)]
			public int Level304 { get; set; }

			[JsonName(307)]
			public int Level305 { get; set; }

			[JsonName(308)]
			public int Level306 { get; set; }

			[JsonName(309)]
			public int Level307 { get; set; }

			[JsonName(310)]
			public int Level308 { get; set; }

			[JsonName(311)]
			public int Level309 { get; set; }

			[JsonName(312)]
			public int Level310 { get; set; }

			[JsonName(313)]
			public int Level311 { get; set; }

			[JsonName(314)]
			public int Level312 { get; set; }

			[JsonName(315)]
			public int Level313 { get; set; }

			[JsonName(316)]
			public int Level314 { get; set; }

			[JsonName(317)]
			public int Level315 { get; set; }

			[JsonName(318)]
			public int Level316 { get; set; }

			[JsonName(319)]
			public int Level317 { get; set; }

			[JsonName(320)]
			public int Level318 { get; set; }

			[JsonName(321)]
			public int Level319 { get; set; }

			[JsonName(322)]
			public int Level320 { get; set; }

			[JsonName(323)]
			public int Level321 { get; set; }

			[JsonName(324)]
			public int Level322 { get; set; }

			[JsonName(325)]
			public int Level323 { get; set; }

			[JsonName(326)]
			public int Level324 { get; set; }

			[JsonName(327)]
			public int Level325 { get; set; }

			[JsonName(328)]
			public int Level326 { get; set; }

			[JsonName(329)]
			public int Level327 { get; set; }

			[JsonName(330)]
			public int Level328 { get; set; }

			[JsonName(331)]
			public int Level329 { get; set; }

			[JsonName(332)]
			public int Level330 { get; set; }

			[JsonName(333)]
			public int Level331 { get; set; }

			[JsonName(334)]
			public int Level332 { get; set; }

			[JsonName(335)]
			public int Level333 { get; set; }

			[JsonName(336)]
			public int Level334 { get; set; }

			[JsonName(337)]
			public int Level335 { get; set; }

			[JsonName(338)]
			public int Level336 { get; set; }

			[JsonName(339)]
			public int Level337 { get; set; }

			[JsonName(340)]
			public int Level338 { get; set; }

			[JsonName(341)]
			public int Level339 { get; set; }

			/// <summary>
			/// Level340 is the highest level column declared, at position 342.
			/// </summary>
			[JsonName(342)]
			public int Level340 { get; set; }

			/// <summary>
			/// Returns the value stored for one level of this row, or -1 when the row has none;
			/// every helper in LevelTable goes through here, so a -1 can surface from any of them.
			/// </summary>
			public int Value(int level)
			{
				// The column is looked up by string key rather than through the typed property;
				// for example, level 5 reads the key "level_5".
				object v = this["level_" + level];
				// A null lookup is reported as -1 instead of throwing. In GetLevelByExp, a -1 is
				// never greater than a non-negative exp, so the scan continues past it.
				if (v == null)
					return -1;
				// The cast unboxes, so a non-null value must be a boxed int; any other boxed type,
				// even long or double, throws InvalidCastException here.
				return (int)v;
			}


		}

		/// <summary>
		/// Maps levels to unlock entries whose talk ids point into StringLevelUnlockTable.
		/// </summary>
		public class LevelUnlockTable : TableBase<LevelUnlockTable.Row>
		{
			public class Row : TableRowBase
			{
				[JsonName(0)]
				public override int Id { get; set; }

				/// <summary>
				/// Level is the value TryGetUnLockId compares against.
				/// </summary>
				[JsonName(1)]
				public int Level { get; set; }

				[JsonName(2)]
				public int FileVersion { get; set; }

				/// <summary>
				/// TalkList is enumerated as string-keyed pairs, and each value is an indexed list
				/// of StringLevelUnlock ids that GetTalks walks.
				/// </summary>
				[JsonName(3)]
				public Json TalkList { get; set; }

				/// <summary>
				/// A single StringLevelUnlock id, which GotoTalk resolves to text.
				/// </summary>
				[JsonName(4)]
				public int GotoTalkId { get; set; }


				/// <summary>
				/// JsonIgnore keeps this derived text out of Newtonsoft serialization; it is
				/// recomputed on every read and never stored.
				/// </summary>
				[JsonIgnore]
				public string GotoTalk
				{
					get
					{
						// Looks the string row up twice through PBSettingsV3.Level. When no row
						// comes back for GotoTalkId, the result is null rather than an exception,
						// so callers must handle a null message.
						return (PBSettingsV3.Level.StringLevelUnlock[GotoTalkId] != null ? PBSettingsV3.Level.StringLevelUnlock[GotoTalkId].Msg : null);
					}
				}

				/// <summary>
				/// Builds one string array per TalkList entry, in the order the Json enumerates its
				/// pairs. Each array holds the Msg of every id in that entry; for example, an entry
				/// [3, 7] becomes [Msg of row 3, Msg of row 7]. An empty TalkList gives an empty
				/// list.
				/// </summary>
				public List<string[]> GetTalks()
				{
					List<string[]> li = new List<string[]>();
					foreach (KeyValuePair<string, Json> kvp in TalkList)
					{
						Json js = kvp.Value;

						// The array is sized from the entry's Count, so positions match the source
						// list one to one.
						string[] msg = new string[js.Count];

						for (int i = 0; i < msg.Length; i++)
						{
							// Each element is cast to int and used as a StringLevelUnlock row id,
							// and Msg is read straight off the returned row.
							msg[i] = PBSettingsV3.Level.StringLevelUnlock[(int)js[i]].Msg;
						}

						li.Add(msg);
					}
					return li;
				}
			}

			/// <summary>
			/// Scans every row linearly for the first whose Level equals the argument and returns
			/// its Id. With duplicate levels the earliest row wins. A miss returns 0, so a row
			/// whose Id is 0 could not be told apart from a miss.
			/// </summary>
			public int TryGetUnLockId(int level)
			{
				foreach (var r in Rows)
				{
					if (r.Level == level)
						return r.Id;
				}
				return 0;
			}

		}

		/// <summary>
		/// Text rows keyed by Id; Msg is the field that GotoTalk and GetTalks read.
		/// </summary>
		public class StringLevelUnlockTable : TableBase<StringLevelUnlockTable.Row>
		{
			public class Row : TableRowBase
			{
				[JsonName(0)]
				public override int Id { get; set; }

				[JsonName(1)]
				public string Msg { get; set; }

				[JsonName(2)]
				public string ShortMsg { get; set; }
			}
		}

		/// <summary>
		/// Loaded on first access from TableManager under the key "#level#level_unlock" and cached
		/// in _levelUnlock. The explicit cast throws if that key holds another table type, and a
		/// null result is not cached, so the lookup repeats on the next access.
		/// </summary>
		public LevelUnlockTable LevelUnlock
		{
			get { return _levelUnlock ?? (_levelUnlock = (LevelUnlockTable)TableManager.GetTable("#level#level_unlock")); }
		}

		private LevelUnlockTable _levelUnlock;

		/// <summary>
		/// Uses the same lazy, cached load under "#level#string_level_unlock"; LevelUnlockTable.Row
		/// reaches it through PBSettingsV3.Level.StringLevelUnlock.
		/// </summary>
		public StringLevelUnlockTable StringLevelUnlock
		{
			get { return _stringLevelUnlock ?? (_stringLevelUnlock = (StringLevelUnlockTable)TableManager.GetTable("#level#string_level_unlock")); }
		}

		private StringLevelUnlockTable _stringLevelUnlock;

		/// <summary>
		/// Returns the highest level whose threshold in the born curve does not exceed exp,
		/// searching upward from startLv and capped at the maximum that PBSettingsV3.Fixed gives
		/// for born. Example: with thresholds 0, 100 and 250 for levels 1 to 3, exp 120 and startLv
		/// 1, levels 1 and 2 pass, level 3 breaks the loop, and 2 is returned. The result is never
		/// below startLv unless startLv exceeds the maximum.
		/// </summary>
		public int GetLevelByExp(int born, int exp, int startLv = 1)
		{
			int maxLv = PBSettingsV3.Fixed.GetMaxBornLevel(born);
			// A start above the maximum is clamped down to the maximum without scanning.
			if (startLv > maxLv)
				return maxLv;

			int lv;
			for (lv = startLv; lv <= maxLv; lv++)
			{
				// A -1 from GetExp, caused by a missing value or a bad born, is never greater than
				// a non-negative exp, so it does not stop the scan.
				if (GetExp(born, lv) > exp)
					break;
			}

			// Covers a break at the very first level: an exp below startLv's own threshold still
			// yields startLv, not startLv - 1.
			if (lv <= startLv)
				return startLv;

			// After a break, lv is the first level whose threshold exceeds exp, so lv - 1 is the
			// answer. If no level breaks, lv ends at maxLv + 1 and maxLv is returned.
			return lv - 1;
		}

		/// <summary>
		/// Returns the threshold for reaching a level in born's curve; born 1 to 10 maps to row Ids
		/// 51 to 60, so born 3 reads row 53.
		/// </summary>
		public int GetExp(int born, int level)
		{
			// An out-of-range born is logged and returned as -1 before any row lookup, so this[]
			// is never called with an Id outside 51 to 60.
			if (born > 10 || born < 1)
			{
				DebugEx.LogError("G超出範圍 : ", born);
				return -1;
			}
			return this[50 + born].Value(level);
		}

		/// <summary>
		/// Returns the experience needed to go from levelA to levelB in one curve, as expB - expA.
		/// For example, thresholds of 100 at level 2 and 250 at level 3 give 150 for (2, 3), and
		/// -150 if the levels are swapped.
		/// </summary>
		public int GetLevelAToBExp(int born, int levelA, int levelB)
		{
			// A bad born returns 0 here rather than the -1 that GetExp returns.
			if (born > 10 || born < 1)
			{
				DebugEx.LogError("G超出範圍 : ", born);
				return 0;
			}

			int expA = GetExp(born, levelA);
			int expB = GetExp(born, levelB);

			return expB - expA;
		}

		/// <summary>
		/// Reads row 10 at the given level, clamped to the maximum level in PBSettingsV3.Fixed
		/// entry 48; for example, with a maximum of 80, level 95 reads the level 80 column.
		/// </summary>
		public int GetUserExp(int level)
		{
			int MaxLevel = (int)PBSettingsV3.Fixed[48].Value;

			if (level >= MaxLevel)
			{
				return this[10].Value(MaxLevel);
			}

			return this[10].Value(level);
		}

		/// <summary>
		/// Unlike GetUserExp, this and the per-level reads below are not clamped, and each passes
		/// level straight to its row's Value; this one reads row 11.
		/// </summary>
		public int GetUserStamina(int level)
		{
			return this[11].Value(level);
		}

		/// <summary>
		/// Reads row 12 at the given level.
		/// </summary>
		public int GetUserCardSlot(int level)
		{
			return this[12].Value(level);
		}

		/// <summary>
		/// Reads row 13 at the given level.
		/// </summary>
		public int GetUserMaxFriend(int level)
		{
			return this[13].Value(level);
		}

		/// <summary>
		/// Reads row 23 at the given level.
		/// </summary>
		public int GetUserInternalMax(int level)
		{
			return this[23].Value(level);
		}
		/// <summary>
		/// Reads row 24 at the given level.
		/// </summary>
		public int GetUserOfficePointMax(int level)
		{
			return this[24].Value(level);
		}
		//取得部隊強化所需的碎片 nStep 階數
		public int GetArmyChipByLvStep(int nStep, int nLV)
		{
			// Only steps 1 to 3 are accepted; anything else is logged and returns -1.
			if (nStep <= 0 || nStep > 3)
			{
				DebugEx.LogError("Error 部隊強化碎片錯誤 帶入無效的Step & LV");
				return -1;
			}

			// 因為碎片STEP的LEVEL為0 故不判斷
			if (nLV == 0)
				return -1;

			// Step 1 reads row 25, step 2 row 26 and step 3 row 27, directly after row 24 used by
			// GetUserOfficePointMax.
			int nID = 24 + nStep;
			return this[nID].Value(nLV);
		}
		
		/// <summary>
		/// Row 30 stores the ratio scaled by 1000, so a stored 1500 becomes 1.5f. A missing value
		/// (-1) comes out as -0.001f, not -1.
		/// </summary>
		public float GetEnhanceCostRatio(int level)
		{
			return this[30].Value(level)*0.001f;
		}



	}
}
