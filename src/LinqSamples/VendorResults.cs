/*
 * Holds one vendor's name with freight, tax and subtotal totals. The constructor fills all four,
 * and the public setters still allow later changes.
 */
namespace LinqSamples
{
    public class VendorResults
    {
        public VendorResults(
            string Name, decimal TotFreight, 
            decimal TotTax, decimal TotSubTot)
        {
            this.Name = Name;
            this.TotFreight = TotFreight;
            this.TotTax = TotTax;
            this.TotSubTot = TotSubTot;
        }

        public string Name { get; set; }
        public decimal TotFreight { get; set; }
        public decimal TotTax { get; set; }
        public decimal TotSubTot { get; set; }

    }
}
