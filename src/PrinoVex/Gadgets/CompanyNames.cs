using System.Windows;

namespace PrinoVex.Gadgets
{
    /// <summary>
    /// Contains the name of all the company names for whom this control library is being used. 
    /// </summary>
    class CompanyNames
    {
        /// <summary>
        /// Each constant's value is the same text as its name.
        /// </summary>
        public const string QUARENOR = "QUARENOR";

        public const string PRINOVEX = "PRINOVEX";

        public const string SYNOMEX = "SYNOMEX" ;

        public const string COREDATA = "COREDATA";
    }
}
