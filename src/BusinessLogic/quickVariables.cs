namespace SyneRex.BusinessLogic
{
    /// <summary>
    /// A key and its value, e.g. a cell provider and its gateway domain, for ToDictionary.
    /// </summary>
    public class quickVariables<K, V>
    {
        public K _key { get; set; }
        public V _val { get; set; }

        public quickVariables(K key, V val)
        {
            _key = key;
            _val = val;
        }
    }

    /// <summary>
    /// A text message template: its name (tblListItems.ListItem) and its text (Description).
    /// </summary>
    public class quickTextTemplate<K, V>
    {
        public K tName { get; set; }
        public V tText { get; set; }

        public quickTextTemplate(K name, V text)
        {
            tName = name;
            tText = text;
        }
    }
}
