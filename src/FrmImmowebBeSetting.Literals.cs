/*
 * Part of the FrmImmowebBeSetting edit form that only supplies fixed text: each public static
 * method takes no arguments and returns one 32-character string literal, so callers can read the
 * values without a form instance. The methods keep no state, do not call each other and need no
 * call order. Outside the namespace sits a small attribute class whose constructor takes a string
 * and keeps nothing.
 */
using System;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmImmowebBeSetting : UIEditForm
    {
        /// <summary>
        /// Every call returns the same interned literal, and because strings are immutable no
        /// caller can change the value another caller sees.
        /// </summary>
        public static string ke5780ec8d2beb62298e9bd64e859fe5() { return "k90c5ace5870740fe952d34dk121b89k"; }
        public static string k2793a6263e321b5c47df13e2bkek432() { return "df654637300ad1704c8b64b67a183435"; }
        public static string kkd6578a36dbc34799d9a0k7be1f63e6() { return "e8af3f9a344b80db1967f5ff4193e86d"; }
        public static string ce976d1ba06ad1954aee34dccce50e61() { return "c973f2e5300def3dda5838fc7f89d219"; }
        public static string da38147636567067ac4045c9f8035fb1() { return "db5de0ce2d72658793c2d2b6264d3c87"; }
        public static string e387d3275fff733e7f93c3180322fbbe() { return "kb001ab813f62c8a16afk63aa44cac05"; }
        public static string kk9e81dda68ac86d3a9ca6f59bk7cd15() { return "kb016449c169f22e8k055624fdckb752"; }
        public static string b1147a5d45817d2dfa6dc9c81e40d214() { return "k9010fakf05026d2b4d51b2805b1e31c"; }
        public static string kbc2fdk14bd73ef0e77153e05a7f2612() { return "k18kaf8ffa181a6d37dk027a9ea21ffa"; }
        public static string k4a5c4283e9c99k0bba907c05df7b3k6() { return "kadcd25cfb7ee1a9d005k7dcb5f777ff"; }
        public static string c31dee9b84f8126d511a989c16f647ef() { return "e0520e30dc11b548f0650161a6c25587"; }
        public static string keeb04b779923caebbf1d67dc2772314() { return "kb3aa7c9147k1b22299796k66dbf1974"; }
        public static string kae2cffe28c11dc172aekkc9e828b78e() { return "ed0bc69acb3362b5b1abeabc712d690e"; }
        public static string k7ac2b4e73ab7ecfffe2fbbf4fc87d22() { return "a40c83a8442c82a01aa67b9a92544811"; }
        public static string ec0621cf358f1d28fbc02fc75a4e40b5() { return "k9fkfdfd160k60ec7c6a54kff06kb019"; }
        public static string k2e6f7daddkkeb2k59c50860k457c9fc() { return "abe80d56a5988d861cbc102a73ccc9d6"; }
        public static string b658eb4931ea492d6cbe2b30aef4c455() { return "k7271e4668624b3410efekde66b1f288"; }
        public static string k8b68f2e71f1a6ek2e6142365ed466e5() { return "cb94a9a2f63acf4b5ed6ece7f5d530c7"; }
        public static string bf7b294160a074e24ea61451c4c59ec9() { return "kc279d71k674a9k6b17c8ea6b849bb42"; }
        public static string kk81dbd60d268adf65k8dfkb96k49k1a() { return "k8ccfbd89bb9a22b5e85af90746fe562"; }
        public static string kbc800782448fde8dak2a62bbbk3cda9() { return "kcak3ca33125k073k146fd72420k99b4"; }
        public static string k4a95331969db700fa884164ebaf5f1a() { return "eeddf88d416d74afecb6caaff550d0fa"; }
        public static string ce3e391a72d301ba22181a1a5ab30c4e() { return "a7ad7a0ccae17d56cdfe78bc789134d8"; }
        public static string kcak6df843a7370kaca2326kc330c708() { return "k018dkf8c4kdb121ak0cf3bk42932edc"; }
    }
}

/// <summary>
/// Limited to classes and methods, so placing it on a field or property fails to compile;
/// AllowMultiple keeps its default of false, so a second aj on the same target is also a compile
/// error.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
internal class aj : Attribute
{
    /// <summary>
    /// The argument is neither stored nor exposed through a property, so an aj instance carries no
    /// data; the string survives only as the constructor argument in the attribute metadata.
    /// </summary>
    public aj(string e) { }
}
