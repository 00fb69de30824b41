namespace SyneRex.BusinessLogic.Setups
{
    public class Truck : Vehicle
    {
        public string TruckNumber { get; set; }
        public string OwnerNumber2 { get; set; }
        /// <summary>
        /// Key is MC number and truck number joined by "_".
        /// </summary>
        public string TruckKey { get => MC_Number + "_" + TruckNumber; }
        public string isMissing { get => missingVehicleInfo("Truck", TruckNumber); }
    }
}
