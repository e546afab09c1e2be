/*
 * Supplies a TextWriter that passes every character and string written to it on to Debugger.Log,
 * plus two data holders with settable properties that queries can fill by projection.
 */
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Practice
{
    public class DebuggerWriter : TextWriter
    {
        public override Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }

        /// <summary>
        /// Base TextWriter overloads that are not overridden, such as writing a char array, end in
        /// single-character writes; routing them to the string overload sends them to Debugger.Log
        /// too.
        /// </summary>
        public override void Write(char value)
        {
            Write(value.ToString());
        }

        public override void Write(string value)
        {
            Debugger.Log(0, null, value);
        }
    }

    public class ProductSummary
    {
        public ProductSummary() { }

        /// <summary>
        /// Sets only the two ids; ProdName, CatName and CompanyName stay null until assigned.
        /// </summary>
        public ProductSummary(int categoryId, int supplierId)
        {
            CategoryId = categoryId;
            SupplierId = supplierId;
        }

        public int CategoryId { get; set; }
        public int SupplierId { get; set; }
        public string ProdName { get; set; }
        public string CatName { get; set; }
        public string CompanyName { get; set; }
    }

    public class Cust
    {
        public string CustomerID { get; set; }
        public string City { get; set; }
    }
}
