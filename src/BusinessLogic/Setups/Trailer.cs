namespace SyneRex.BusinessLogic.Setups
{
    public class Trailer : Vehicle
    {
        public string TrailerNumber { get; set; }
        public string Trailer_Type { get; set; }
        /// <summary>
        /// Key is MC number and trailer number joined by "_".
        /// </summary>
        public string TrailerKey { get => MC_Number + "_" + TrailerNumber; }
        public string isMissing { get => missingVehicleInfo("Trailer", TrailerNumber); }
    }
}
