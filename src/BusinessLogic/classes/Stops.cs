namespace SyneRex.BusinessLogic.classes
{
    /// <summary>
    /// One stop of a load as kept in tblStops (loads with more than 12 stops); dates and times
    /// are in database form ("yyyy-MM-dd", "HH:mm:ss").
    /// </summary>
    public class Stops
    {
        public int Stop_Number { get; set; }
        public string Stop_Address { get; set; }
        public string Stop_Date { get; set; }
        public string Stop_Time { get; set; }
        public string Time_Zone { get; set; }
        public string LatLon { get; set; }
        public string Load_Number { get; set; }
        public string MC_Number { get; set; }
        public string Stop_DateTime_To_DB => (Stop_Date + " " + Stop_Time).Trim();
    }
}
