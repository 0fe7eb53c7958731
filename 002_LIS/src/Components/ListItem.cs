namespace LIS.Components
{
    /// <summary>
    /// Pairs a stored id with display text so a list or combo box can show the name while the id
    /// stays attached to the entry.
    /// </summary>
    public class ListItem
    {
        private string _ID = string.Empty;  // id of the item
        private string _Name = string.Empty; // name to be stored
        /// <summary>
        /// Initialize a new instance of  the class.
        /// </summary>
        /// <param name="sid"></param>
        /// <param name="sname"></param>
        public ListItem(string sid, string sname)
        {
            _ID = sid;
            _Name = sname;

        }
        //Return the name
        //This will be displayed in the combo box.
        public override string ToString()
        {
            // List and combo box controls show an item through ToString, so the name is what
            // appears and the ID never does.
            return _Name;
        }

        /// <summary>
        /// Get and Set methods for the ID
        /// </summary>
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Get and Set the Name.
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

      
    }
}
