namespace ALVIMEX.Framework.Entities
{
    /// <summary>
    /// A customer row from a dealer system import. Equal by value over all fields, so Distinct()
    /// drops duplicate rows.
    /// </summary>
    public class ExternalCustomer
    {
        public string salutation_id { get; set; }
        public string customer_name { get; set; }
        public string customer_company_name { get; set; }
        public string licence_plate { get; set; }
        public string description { get; set; }

        public override bool Equals(object obj)
        {
            return obj is ExternalCustomer other &&
                salutation_id == other.salutation_id &&
                customer_name == other.customer_name &&
                customer_company_name == other.customer_company_name &&
                licence_plate == other.licence_plate &&
                description == other.description;
        }

        public override int GetHashCode()
        {
            return (salutation_id, customer_name, customer_company_name, licence_plate, description).GetHashCode();
        }
    }
}
