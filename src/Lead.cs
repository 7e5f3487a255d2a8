using System;

namespace Obsalin
{
    /// <summary>An advertiser found by a run.</summary>
    public class Lead
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
    }

    /// <summary>A listing whose advertiser is still to be read.</summary>
    public class LeadTarget
    {
        public string Id { get; set; }
        public int UserId { get; set; }
    }

    public class Log
    {
        public DateTime Time { get; set; }
        public string Message { get; set; }
    }
}
