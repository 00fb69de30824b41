namespace SyneRex.BusinessLogic.Setups
{
    /// <summary>
    /// How a driver, owner or dispatcher is paid. Rates are fractions, e.g. 0.25 for 25 %.
    /// </summary>
    public class PayPlan
    {
        public string PayPlanType { get; set; } // Percent or Mileage
        public string PayPlanRateInput { get; set; }
        public double PayPlanRate
        {
            get
            {
                double.TryParse(PayPlanRateInput, out double rate);
                return rate;
            }
        }
        public double Carrier_Dispatch_Percent_Charged { get; set; }
    }
}
