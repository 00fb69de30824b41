using System.Collections.Generic;
using static SyneRex.BusinessLogic.Load_Data;

namespace SyneRex.BusinessLogic.print
{
    /// <summary>
    /// What the driver's trip instructions show for one load (frmEditLoad fills it, frmTripSheet
    /// lets the user adjust it, ManageDocuments prints it).
    /// </summary>
    public class tripSheet_Load
    {
        public string companyName { get; set; }
        public string dispatcherNumber { get; set; }
        public string driverNumber { get; set; }
        public string loadNumber { get; set; }
        public string brokerName { get; set; }
        public string loadAmount { get; set; }
        public string loadDate { get; set; }
        public string loadTime { get; set; }
        public string loadStop1_FullAddress { get; set; }
        public string truckNumber { get; set; }
        public string trailerNumber { get; set; }
        public string loadMiles { get; set; }
        public string pickUpNumber { get; set; }
        public bool ShowRate { get; set; }
        public List<Stop> loadStops { get; set; } = new List<Stop>();
    }
}
