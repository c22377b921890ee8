/*
 * Holds one batch definition, with an id, name, description, printer, ticket file and a list of
 * product ids, as an object XmlSerializer can write and read, each property mapped to its own
 * child element of a BatchItem root.
 */
using System.Xml.Serialization;
using System.Collections;

namespace fenvavik.OrderLabManagerConfig
{
    [XmlRootAttribute("BatchItem", Namespace = "", IsNullable = true)]
    public class BatchItem
    {
        private int id;
        private string name;
        private string description;
        private ArrayList products = null;
        private string printer;
        private string ticketfile;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. An item read from XML that lacks
        /// some elements keeps these defaults, so its strings are empty rather than null and Id
        /// stays -1.
        /// </summary>
        public BatchItem()
        {
            products = new ArrayList();
            id = -1;
            name = "";
            description = "";
            printer = "";
            ticketfile = "";
        }

        public BatchItem(int id, string name, string description, int[] products, string printer, string ticketfile)
        {
            // A null array and an empty array both give an empty list; otherwise the ints are
            // copied into a new list. Strings are stored as given, so null can get in here.
            if (products != null && products.Length > 0)
            {
                this.products = new  ArrayList(products);
            }
            else
            {
                this.products = new  ArrayList();
            }
            this.id = id;
            this.name = name;
            this.description = description;
            this.printer = printer;
            this.ticketfile = ticketfile;
        }

        [XmlElement("Id")]
        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                id = value;
            }
        }
        [XmlElement("Name")]

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        [XmlElement("Description")]

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }
        [XmlElement("Printer")]

        public string Printer
        {
            get
            {
                return printer;
            }
            set
            {
                printer = value;
            }
        }

        [XmlElement("TicketFile")]
        public string TicketFile
        {
            get
            {
                return ticketfile;
            }
            set
            {
                ticketfile = value;
            }
        }
        /// <summary>
        /// Written as a Products element with one int entry per item.
        /// </summary>
        [XmlArray("Products"),
        XmlArrayItem(typeof(int))]
        public ArrayList Products
        {
            get
            { 
                return this.products;
            }

            set
            {
                // Null is ignored and the list stays as it was. Any other collection replaces the
                // contents in place, so a reference taken earlier from the getter sees the new
                // items.
                if (value == null)
                {
                    return;
                }
                products.Clear();
                foreach (object element in value)
                {
                  products.Add(element);
                }
            }
        }
    }
}
