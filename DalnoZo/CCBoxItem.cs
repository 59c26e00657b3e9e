/*
 * A name/value pair for list items. Controls that show objects through ToString display Name,
 * while Value carries any object, boxed when the int constructor is used.
 */
namespace DalnoZo
{
    public class CCBoxItem
    {
        private object itemValue;
        private string itemName = string.Empty;

        public CCBoxItem() : base()
        {
        }

        public CCBoxItem(string name, int value) : base()
        {
            itemName  = name;
            itemValue = value;
        }

        public CCBoxItem(string name, object value) : base()
        {
            itemName  = name;
            itemValue = value;
        }

        public object Value
        {
            get
            {
                return itemValue;
            }
            set
            {
                itemValue = value;
            }
        }
        
        public string Name
        {
            get
            {
                return itemName;
            }
            set
            {
                itemName = value;
            }
        }

        /// <summary>
        /// Lists with no DisplayMember show Name through this. An item built with the parameterless
        /// constructor shows an empty string.
        /// </summary>
        public override string ToString()
        {
            return itemName;
        }
    }
}
