/*
 * Keeps one process-wide table of country entries, each pairing a dialling code with an English
 * name, and answers lookups by code or by name against it. Each code and name in the table comes
 * from a ContextLoader.FreeDatabase call with an integer key when the class is first initialized.
 * Lookups by code strip one of two leading prefix strings from the input, add the first prefix
 * back, and compare the result with the stored codes. The first entry is a writable custom slot.
 * SetCustomCode rewrites its code, and GetByCode can trigger that when asked, so later lookups by
 * every caller see the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaldaNor;
using talribex.T_data.Phone;


// see 
// https://en.wikipedia.org/wiki/Telephone_numbers_in_Europe
// https://en.wikipedia.org/wiki/Telephone_numbering_plan

namespace talribex.T_data.Phone
{
    // this class deal with number and countries
    public static class T_CountryCodes
    {
        /// <summary>
        /// Being a const, this value is copied into any calling assembly at build time. Changing it
        /// therefore means rebuilding every assembly that reads it, not only this one.
        /// </summary>
        public const string CUSTOM_NAME = "- Custom -";

        /// <summary>
        /// The readonly modifier only fixes the list reference; the list and its T_Country entries
        /// stay mutable, and SetCustomCode relies on that. Order matters because every lookup
        /// returns the earliest match, so when codes or names repeat, the entry nearer the top
        /// wins. The list is built once by the static initializer. If any FreeDatabase call throws
        /// while it is built, the type fails to initialize, and every later use of the class throws
        /// TypeInitializationException. One entry further down takes its code from key 70, the same
        /// key that GetByCode uses for its fallback lookup.
        /// </summary>
        public static readonly List<T_Country> Countries = new List<T_Country>
        {
            new T_Country
            {
                // This entry must stay at index 0. SetCustomCode finds it by the name fetched with
                // key 84, and GetByCode then returns Countries[0], assuming both point to the same
                // object. If another entry were inserted above it, GetByCode would return that
                // other country after writing the custom code into this one. Because this slot is
                // first, it also wins any tie when its custom code equals another entry's code.
                Code = ContextLoader.FreeDatabase(77),
                EnglishName = ContextLoader.FreeDatabase(84)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(105),
                EnglishName = ContextLoader.FreeDatabase(116)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(133),
                EnglishName = ContextLoader.FreeDatabase(140)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(163),
                EnglishName = ContextLoader.FreeDatabase(172)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(187),
                EnglishName = ContextLoader.FreeDatabase(196)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(211),
                EnglishName = ContextLoader.FreeDatabase(222)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(251),
                EnglishName = ContextLoader.FreeDatabase(260)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(275),
                EnglishName = ContextLoader.FreeDatabase(284)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(297),
                EnglishName = ContextLoader.FreeDatabase(308)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(325),
                EnglishName = ContextLoader.FreeDatabase(332)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(351),
                EnglishName = ContextLoader.FreeDatabase(360)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(375),
                EnglishName = ContextLoader.FreeDatabase(384)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(395),
                EnglishName = ContextLoader.FreeDatabase(404)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(423),
                EnglishName = ContextLoader.FreeDatabase(430)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(449),
                EnglishName = ContextLoader.FreeDatabase(458)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(551),
                EnglishName = ContextLoader.FreeDatabase(558)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(573),
                EnglishName = ContextLoader.FreeDatabase(582)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(603),
                EnglishName = ContextLoader.FreeDatabase(614)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(629),
                EnglishName = ContextLoader.FreeDatabase(638)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(653),
                EnglishName = ContextLoader.FreeDatabase(662)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(683),
                EnglishName = ContextLoader.FreeDatabase(694)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(711),
                EnglishName = ContextLoader.FreeDatabase(722)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(737),
                EnglishName = ContextLoader.FreeDatabase(746)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(761),
                EnglishName = ContextLoader.FreeDatabase(768)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(783),
                EnglishName = ContextLoader.FreeDatabase(792)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(805),
                EnglishName = ContextLoader.FreeDatabase(814)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(825),
                EnglishName = ContextLoader.FreeDatabase(836)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(851),
                EnglishName = ContextLoader.FreeDatabase(860)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(873),
                EnglishName = ContextLoader.FreeDatabase(882)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(897),
                EnglishName = ContextLoader.FreeDatabase(906)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(951),
                EnglishName = ContextLoader.FreeDatabase(960)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(977),
                EnglishName = ContextLoader.FreeDatabase(984)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(997),
                EnglishName = ContextLoader.FreeDatabase(1006)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1067),
                EnglishName = ContextLoader.FreeDatabase(1078)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1123),
                EnglishName = ContextLoader.FreeDatabase(1132)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1145),
                EnglishName = ContextLoader.FreeDatabase(1154)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1171),
                EnglishName = ContextLoader.FreeDatabase(1180)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1205),
                EnglishName = ContextLoader.FreeDatabase(1214)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1229),
                EnglishName = ContextLoader.FreeDatabase(1238)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1255),
                EnglishName = ContextLoader.FreeDatabase(1264)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1281),
                EnglishName = ContextLoader.FreeDatabase(1290)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1311),
                EnglishName = ContextLoader.FreeDatabase(1320)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1349),
                EnglishName = ContextLoader.FreeDatabase(1358)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1407),
                EnglishName = ContextLoader.FreeDatabase(1416)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1425),
                EnglishName = ContextLoader.FreeDatabase(1432)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1471),
                EnglishName = ContextLoader.FreeDatabase(1478)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1489),
                EnglishName = ContextLoader.FreeDatabase(1496)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1513),
                EnglishName = ContextLoader.FreeDatabase(1522)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1537),
                EnglishName = ContextLoader.FreeDatabase(1546)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1557),
                EnglishName = ContextLoader.FreeDatabase(1566)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1621),
                EnglishName = ContextLoader.FreeDatabase(1630)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1655),
                EnglishName = ContextLoader.FreeDatabase(1664)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1685),
                EnglishName = ContextLoader.FreeDatabase(1694)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1709),
                EnglishName = ContextLoader.FreeDatabase(1716)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1725),
                EnglishName = ContextLoader.FreeDatabase(1734)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1747),
                EnglishName = ContextLoader.FreeDatabase(1756)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1785),
                EnglishName = ContextLoader.FreeDatabase(1792)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1807),
                EnglishName = ContextLoader.FreeDatabase(1816)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1833),
                EnglishName = ContextLoader.FreeDatabase(1844)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1861),
                EnglishName = ContextLoader.FreeDatabase(1872)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1909),
                EnglishName = ContextLoader.FreeDatabase(1918)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1933),
                EnglishName = ContextLoader.FreeDatabase(1940)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1951),
                EnglishName = ContextLoader.FreeDatabase(1960)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(1983),
                EnglishName = ContextLoader.FreeDatabase(1992)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2027),
                EnglishName = ContextLoader.FreeDatabase(2036)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2051),
                EnglishName = ContextLoader.FreeDatabase(2060)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2075),
                EnglishName = ContextLoader.FreeDatabase(2084)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2101),
                EnglishName = ContextLoader.FreeDatabase(2110)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2171),
                EnglishName = ContextLoader.FreeDatabase(2180)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2207),
                EnglishName = ContextLoader.FreeDatabase(2216)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2225),
                EnglishName = ContextLoader.FreeDatabase(2234)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2249),
                EnglishName = ContextLoader.FreeDatabase(2256)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2269),
                EnglishName = ContextLoader.FreeDatabase(2278)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2331),
                EnglishName = ContextLoader.FreeDatabase(2340)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2367),
                EnglishName = ContextLoader.FreeDatabase(2376)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2409),
                EnglishName = ContextLoader.FreeDatabase(2418)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2429),
                EnglishName = ContextLoader.FreeDatabase(2438)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2451),
                EnglishName = ContextLoader.FreeDatabase(2460)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2475),
                EnglishName = ContextLoader.FreeDatabase(2482)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2497),
                EnglishName = ContextLoader.FreeDatabase(2506)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2517),
                EnglishName = ContextLoader.FreeDatabase(2526)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2545),
                EnglishName = ContextLoader.FreeDatabase(2552)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2565),
                EnglishName = ContextLoader.FreeDatabase(2574)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2593),
                EnglishName = ContextLoader.FreeDatabase(2604)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2619),
                EnglishName = ContextLoader.FreeDatabase(2628)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2649),
                EnglishName = ContextLoader.FreeDatabase(2660)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2669),
                EnglishName = ContextLoader.FreeDatabase(2678)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2697),
                EnglishName = ContextLoader.FreeDatabase(2706)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2719),
                EnglishName = ContextLoader.FreeDatabase(2728)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2755),
                EnglishName = ContextLoader.FreeDatabase(2764)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2795),
                EnglishName = ContextLoader.FreeDatabase(2804)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2815),
                EnglishName = ContextLoader.FreeDatabase(2824)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2841),
                EnglishName = ContextLoader.FreeDatabase(2850)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2889),
                EnglishName = ContextLoader.FreeDatabase(2896)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2911),
                EnglishName = ContextLoader.FreeDatabase(2920)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2935),
                EnglishName = ContextLoader.FreeDatabase(2942)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2953),
                EnglishName = ContextLoader.FreeDatabase(2960)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2979),
                EnglishName = ContextLoader.FreeDatabase(2986)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(2995),
                EnglishName = ContextLoader.FreeDatabase(3004)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3013),
                EnglishName = ContextLoader.FreeDatabase(3022)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3037),
                EnglishName = ContextLoader.FreeDatabase(3046)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(70),
                EnglishName = ContextLoader.FreeDatabase(3059)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3070),
                EnglishName = ContextLoader.FreeDatabase(3079)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3102),
                EnglishName = ContextLoader.FreeDatabase(3113)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3128),
                EnglishName = ContextLoader.FreeDatabase(3135)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3146),
                EnglishName = ContextLoader.FreeDatabase(3155)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3168),
                EnglishName = ContextLoader.FreeDatabase(3175)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3196),
                EnglishName = ContextLoader.FreeDatabase(3205)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3216),
                EnglishName = ContextLoader.FreeDatabase(3225)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3242),
                EnglishName = ContextLoader.FreeDatabase(3251)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3264),
                EnglishName = ContextLoader.FreeDatabase(3273)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3294),
                EnglishName = ContextLoader.FreeDatabase(3303)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3312),
                EnglishName = ContextLoader.FreeDatabase(3321)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3334),
                EnglishName = ContextLoader.FreeDatabase(3343)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3358),
                EnglishName = ContextLoader.FreeDatabase(3367)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3382),
                EnglishName = ContextLoader.FreeDatabase(3391)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3406),
                EnglishName = ContextLoader.FreeDatabase(3415)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3426),
                EnglishName = ContextLoader.FreeDatabase(3435)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3462),
                EnglishName = ContextLoader.FreeDatabase(3471)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3490),
                EnglishName = ContextLoader.FreeDatabase(3499)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3520),
                EnglishName = ContextLoader.FreeDatabase(3529)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3560),
                EnglishName = ContextLoader.FreeDatabase(3569)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3588),
                EnglishName = ContextLoader.FreeDatabase(3597)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3618),
                EnglishName = ContextLoader.FreeDatabase(3627)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3640),
                EnglishName = ContextLoader.FreeDatabase(3647)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3664),
                EnglishName = ContextLoader.FreeDatabase(3673)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3690),
                EnglishName = ContextLoader.FreeDatabase(3699)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3708),
                EnglishName = ContextLoader.FreeDatabase(3717)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3728),
                EnglishName = ContextLoader.FreeDatabase(3737)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3770),
                EnglishName = ContextLoader.FreeDatabase(3779)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3800),
                EnglishName = ContextLoader.FreeDatabase(3809)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3828),
                EnglishName = ContextLoader.FreeDatabase(3837)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3868),
                EnglishName = ContextLoader.FreeDatabase(3875)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3888),
                EnglishName = ContextLoader.FreeDatabase(3897)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3918),
                EnglishName = ContextLoader.FreeDatabase(3929)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(3980),
                EnglishName = ContextLoader.FreeDatabase(3989)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4004),
                EnglishName = ContextLoader.FreeDatabase(4013)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4026),
                EnglishName = ContextLoader.FreeDatabase(4035)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4052),
                EnglishName = ContextLoader.FreeDatabase(4061)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4082),
                EnglishName = ContextLoader.FreeDatabase(4093)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4114),
                EnglishName = ContextLoader.FreeDatabase(4123)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4138),
                EnglishName = ContextLoader.FreeDatabase(4145)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4160),
                EnglishName = ContextLoader.FreeDatabase(4169)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4184),
                EnglishName = ContextLoader.FreeDatabase(4193)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4204),
                EnglishName = ContextLoader.FreeDatabase(4213)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4224),
                EnglishName = ContextLoader.FreeDatabase(4231)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4254),
                EnglishName = ContextLoader.FreeDatabase(4263)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4320),
                EnglishName = ContextLoader.FreeDatabase(4331)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4342),
                EnglishName = ContextLoader.FreeDatabase(4351)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4378),
                EnglishName = ContextLoader.FreeDatabase(4385)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4408),
                EnglishName = ContextLoader.FreeDatabase(4417)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4436),
                EnglishName = ContextLoader.FreeDatabase(4445)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4456),
                EnglishName = ContextLoader.FreeDatabase(4465)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4480),
                EnglishName = ContextLoader.FreeDatabase(4489)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4498),
                EnglishName = ContextLoader.FreeDatabase(4507)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4530),
                EnglishName = ContextLoader.FreeDatabase(4541)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4590),
                EnglishName = ContextLoader.FreeDatabase(4597)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4610),
                EnglishName = ContextLoader.FreeDatabase(4619)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4628),
                EnglishName = ContextLoader.FreeDatabase(4635)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4652),
                EnglishName = ContextLoader.FreeDatabase(4661)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4672),
                EnglishName = ContextLoader.FreeDatabase(4681)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4724),
                EnglishName = ContextLoader.FreeDatabase(4733)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4746),
                EnglishName = ContextLoader.FreeDatabase(4755)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4788),
                EnglishName = ContextLoader.FreeDatabase(4795)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4804),
                EnglishName = ContextLoader.FreeDatabase(4811)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4834),
                EnglishName = ContextLoader.FreeDatabase(4841)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4854),
                EnglishName = ContextLoader.FreeDatabase(4863)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4880),
                EnglishName = ContextLoader.FreeDatabase(4891)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4914),
                EnglishName = ContextLoader.FreeDatabase(4923)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4934),
                EnglishName = ContextLoader.FreeDatabase(4941)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4956),
                EnglishName = ContextLoader.FreeDatabase(4961)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4974),
                EnglishName = ContextLoader.FreeDatabase(4983)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(4996),
                EnglishName = ContextLoader.FreeDatabase(5005)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5016),
                EnglishName = ContextLoader.FreeDatabase(5025)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5046),
                EnglishName = ContextLoader.FreeDatabase(5055)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5080),
                EnglishName = ContextLoader.FreeDatabase(5089)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5104),
                EnglishName = ContextLoader.FreeDatabase(5113)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5126),
                EnglishName = ContextLoader.FreeDatabase(5135)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5156),
                EnglishName = ContextLoader.FreeDatabase(5165)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5190),
                EnglishName = ContextLoader.FreeDatabase(5197)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5216),
                EnglishName = ContextLoader.FreeDatabase(5225)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5242),
                EnglishName = ContextLoader.FreeDatabase(5251)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5268),
                EnglishName = ContextLoader.FreeDatabase(5277)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5308),
                EnglishName = ContextLoader.FreeDatabase(5315)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5340),
                EnglishName = ContextLoader.FreeDatabase(5347)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5370),
                EnglishName = ContextLoader.FreeDatabase(5377)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5388),
                EnglishName = ContextLoader.FreeDatabase(5395)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5414),
                EnglishName = ContextLoader.FreeDatabase(5423)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5434),
                EnglishName = ContextLoader.FreeDatabase(5443)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5460),
                EnglishName = ContextLoader.FreeDatabase(5469)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5488),
                EnglishName = ContextLoader.FreeDatabase(5495)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5508),
                EnglishName = ContextLoader.FreeDatabase(5515)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5538),
                EnglishName = ContextLoader.FreeDatabase(5547)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5558),
                EnglishName = ContextLoader.FreeDatabase(5567)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5580),
                EnglishName = ContextLoader.FreeDatabase(5589)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5610),
                EnglishName = ContextLoader.FreeDatabase(5619)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5654),
                EnglishName = ContextLoader.FreeDatabase(5661)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5678),
                EnglishName = ContextLoader.FreeDatabase(5687)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5732),
                EnglishName = ContextLoader.FreeDatabase(5741)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5750),
                EnglishName = ContextLoader.FreeDatabase(5759)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5774),
                EnglishName = ContextLoader.FreeDatabase(5783)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5794),
                EnglishName = ContextLoader.FreeDatabase(5805)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5844),
                EnglishName = ContextLoader.FreeDatabase(5853)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5868),
                EnglishName = ContextLoader.FreeDatabase(5875)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5888),
                EnglishName = ContextLoader.FreeDatabase(5897)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5922),
                EnglishName = ContextLoader.FreeDatabase(5933)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(5982),
                EnglishName = ContextLoader.FreeDatabase(5991)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(6004),
                EnglishName = ContextLoader.FreeDatabase(6015)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(6054),
                EnglishName = ContextLoader.FreeDatabase(6063)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(6076),
                EnglishName = ContextLoader.FreeDatabase(6085)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(6100),
                EnglishName = ContextLoader.FreeDatabase(6109)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(6150),
                EnglishName = ContextLoader.FreeDatabase(6157)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(6186),
                EnglishName = ContextLoader.FreeDatabase(6191)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(6232),
                EnglishName = ContextLoader.FreeDatabase(6241)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(6256),
                EnglishName = ContextLoader.FreeDatabase(6265)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(6286),
                EnglishName = ContextLoader.FreeDatabase(6295)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(6310),
                EnglishName = ContextLoader.FreeDatabase(6317)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(6336),
                EnglishName = ContextLoader.FreeDatabase(6343)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(6358),
                EnglishName = ContextLoader.FreeDatabase(6367)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(6402),
                EnglishName = ContextLoader.FreeDatabase(6411)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(6422),
                EnglishName = ContextLoader.FreeDatabase(6431)
            },
            new T_Country
            {
                Code = ContextLoader.FreeDatabase(6444),
                EnglishName = ContextLoader.FreeDatabase(6453)
            }
        };
        /// <summary>
        /// Each read sorts the whole table again and returns a new list, so callers in a loop
        /// should keep the result rather than read the property repeatedly. The new list holds the
        /// same T_Country objects, so a later SetCustomCode changes the Code seen through an old
        /// copy without re-sorting it. Codes are compared as text, not as numbers: digits 1234 sort
        /// before digits 2, because the first characters decide. OrderBy is stable, so equal codes
        /// keep their table order.
        /// </summary>
        public static List<T_Country> CountriesOrderedByCode => Countries.OrderBy(x => x.Code).ToList();

        /// <summary>
        /// Normalizes the input code, searches the table, and, when nothing matches and
        /// forceToCustomIfNOtExists is true, falls back to the custom slot or to the key-70 entry.
        /// With the flag false, a miss returns null and no state changes. Example with the flag
        /// true: an unknown all-digit code becomes the custom slot's code and that slot is
        /// returned. An unknown code containing a letter fails SetCustomCode, so the result is the
        /// fallback lookup instead.
        /// </summary>
        public static T_Country GetByCode(string code, bool forceToCustomIfNOtExists)
        {
            // Null and empty input skip normalization and go straight to the key-70 lookup. That
            // call passes false, so it can never write the custom slot. If nothing matches the
            // key-70 string either, the result is null.
            if (string.IsNullOrEmpty(code))
                return GetByCode(ContextLoader.FreeDatabase(70), false);

            // The else-if strips at most one prefix, and the first-prefix test wins when both
            // could match. After removal the remainder is not checked again, so a second prefix
            // left behind stays in the code. Ordinal comparison keeps culture rules out of the
            // match. GetNameByCode and SetCustomCode repeat these exact steps, and all three must
            // change together or the same input will resolve differently.
            if (code.StartsWith(ContextLoader.FreeDatabase(16), StringComparison.Ordinal))
                code = code.Substring(1);

            else if (code.StartsWith(ContextLoader.FreeDatabase(19), StringComparison.Ordinal))
                code = code.Substring(2);


            // The string == comparison is ordinal and case-sensitive, so stored codes only match
            // when they hold the first prefix followed by exactly the remaining text. Whatever
            // form the caller used, the input is compared in that single form. When several
            // entries share a code, the earliest in the table is returned.
            var country = Countries.FirstOrDefault(c => c.Code == ContextLoader.FreeDatabase(16) + code);

            // The custom path runs only when both conditions hold: nothing matched and the caller
            // asked for it. A successful match never touches the custom slot, even with the flag
            // set.
            if (country == null && forceToCustomIfNOtExists)
            {
                // The already stripped code is passed on, and SetCustomCode strips prefixes again.
                // A remainder that still begins with a prefix therefore loses it here. A
                // successful call replaces the previous custom code, so a code that resolved
                // through the slot before stops resolving. The call also returns the slot through
                // its index rather than through the name lookup.
                if (SetCustomCode(code))
                    return Countries[0];

                // Reached when the stripped code has a non-digit character or is empty. For
                // example, a one-character input that passes the first prefix test becomes empty
                // after Substring(1), and SetCustomCode rejects it. The nested call passes false,
                // so this fallback cannot recurse into the custom path again.
                return GetByCode(ContextLoader.FreeDatabase(70), false);
            }

            // Here country is either the first match or null. It is null only when the flag was
            // false, because with the flag true a miss has already returned above.
            return country;
        }

        // get the country from its english name
        public static T_Country GetByEnglishName(string name)
        {
            // The match is ordinal and case-sensitive on the whole name; the first entry with that
            // name wins, and no match gives null. SetCustomCode changes only codes, so the custom
            // slot is still found by its fetched name after its code has been rewritten.
            return Countries.FirstOrDefault(c => c.EnglishName == name);
        }

        /// <summary>
        /// Resolves a code to a display string with the same normalization as GetByCode, but never
        /// falls back and never writes the custom slot; a miss returns null. Unlike GetByCode there
        /// is no null or empty check. A null code throws NullReferenceException at StartsWith, and
        /// an empty code is looked up as the first prefix alone. The default false returns the
        /// plain English name.
        /// </summary>
        public static string GetNameByCode(string code, bool useEnglishNameWithCode = false)
        {
            // The first-prefix test is checked first, and only one prefix is removed. This keeps
            // the lookup key in the same form that GetByCode builds, so both methods find the same
            // entry for the same input.
            if (code.StartsWith(ContextLoader.FreeDatabase(16), StringComparison.Ordinal))
                code = code.Substring(1);

            else if (code.StartsWith(ContextLoader.FreeDatabase(19), StringComparison.Ordinal))
                code = code.Substring(2);

            // The ?. operator turns a miss into a null return instead of an exception. A match
            // through the custom slot returns that slot's name, whatever custom code it currently
            // holds.
            if (!useEnglishNameWithCode)
                return Countries.FirstOrDefault(c => c.Code == ContextLoader.FreeDatabase(16) + code)?.EnglishName;

            // The same lookup returns T_Country.EnglishNameWithCode instead of EnglishName, and
            // also yields null when no entry matches.
            return Countries.FirstOrDefault(c => c.Code == ContextLoader.FreeDatabase(16) + code)?.EnglishNameWithCode;
        }

        // set the code of the custom entry. Returns true if the code holds only digits
        public static bool SetCustomCode(string code)
        {
            // Null and empty input both return false before any stripping, so the custom slot
            // keeps its current code. GetByCode can pass an empty string here when stripping
            // consumed its whole input.
            if (string.IsNullOrEmpty(code)) return false;

            // When called from GetByCode, the code has already been stripped once, so this second
            // pass removes a prefix only if the remainder still begins with one. Direct callers
            // get the same one-prefix normalization as the lookups.
            if (code.StartsWith(ContextLoader.FreeDatabase(16), StringComparison.Ordinal))
                code = code.Substring(1);

            else if (code.StartsWith(ContextLoader.FreeDatabase(19), StringComparison.Ordinal))
                code = code.Substring(2);

            // The non-short-circuit & visits every character, and the result is true only if all
            // of them are digits. For "12a3" the running value goes true, true, false, false. The
            // seed is true, so a code that is empty after stripping passes. This happens for a
            // one-character input matching the first prefix test, which leaves the slot holding
            // the first prefix alone. char.IsDigit accepts any Unicode decimal digit, not only
            // ASCII 0–9.
            bool retVal = code.Aggregate(true, (current, chr) => current & char.IsDigit(chr));

            // First, unlike FirstOrDefault, throws InvalidOperationException if no entry carries
            // the key-84 name. The code is stored as the first prefix plus the digits, the same
            // form the lookups compare against. The write overwrites any earlier custom code and
            // is seen by every caller. A direct call with a code another entry already has creates
            // a duplicate, and the custom slot wins it as the earliest entry.
            if (retVal)
                Countries.First(x => x.EnglishName == ContextLoader.FreeDatabase(84)).Code = ContextLoader.FreeDatabase(16) + code;

            // True means the slot now holds the new code; false means the input was rejected and
            // the slot is unchanged. GetByCode uses this result to choose between returning
            // Countries[0] and its key-70 fallback.
            return retVal;
        }
    }
}
