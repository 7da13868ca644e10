namespace classes
{
    /// <summary>
    /// A channel of the plan: Tx and Rx frequency and the Rx tolerance, MHz.
    /// </summary>
    public class TxRxPair
    {
        public double tx;
        public double rx;
        public double tolerance;
        public string name;
        /// <summary>1 existing, 0 proposed.</summary>
        public int existing;
        public int id;

        public TxRxPair(double tx, double rx, double tolerance, string name, int existing, int id)
        {
            this.tx = tx;
            this.rx = rx;
            this.tolerance = tolerance;
            this.name = name;
            this.existing = existing;
            this.id = id;
        }
    }
}
