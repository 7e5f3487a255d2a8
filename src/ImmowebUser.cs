using System.Diagnostics.CodeAnalysis;

namespace Obsalin
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class ImmowebUser
    {
        public ImmowebUserData data { get; set; }
    }

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class ImmowebUserData
    {
        public string about { get; set; }
        public bool anonymous { get; set; }
        public bool has_phone { get; set; }
        public int id { get; set; }
        public ImmowebUserImages[] images { get; set; }
        public bool is_banned { get; set; }
        public bool is_business { get; set; }
        public bool is_phone_visible { get; set; }
        public string lang { get; set; }
        /// <summary>
        /// Typed as object, so this property accepts a value of any shape without a dedicated
        /// class.
        /// </summary>
        public object locations { get; set; }
        public string name { get; set; }
        public bool name_provided { get; set; }
        public string phone { get; set; }
        public ImmowebShowroomAddress showroom_address { get; set; }
        public string verification_status { get; set; }
    }

    /// <summary>
    /// Both of these classes declare no members, so their instances carry no values of their own.
    /// </summary>
    public class ImmowebUserImages { }

    public class ImmowebShowroomAddress { }
}
