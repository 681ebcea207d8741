/*
 * Defines plain records for messages to the factory system. DataUp carries one unit's run as
 * header fields. Through exvalue it also holds a list of ItemList entries, each with an
 * _item_value of times, limits, result and reading. SubmitTestResults and SNVerification are flat
 * records nested in DataUp: one for a finished result and one for a barcode check. Every value is
 * a string, so whoever fills them formats the times and numbers.
 */
using System.Collections.Generic;

namespace SLC1_N
{
    public class DataUp
    {
        private string _barcode;
        private string _starttime;
        private string _stoptime;
        private string _totalresult;
        private string _computerName;
        private string _computerIP;
        private string _fixturecode;//治具号
        private string _station;
        private string _partno;
        private string _poftwareversion;
        private string _plan;
        private string _outtime;

        public string barcode { get => _barcode; set => _barcode = value; }
        public string starttime { get => _starttime; set => _starttime = value; }
        public string stoptime { get => _stoptime; set => _stoptime = value; }
        public string totalresult { get => _totalresult; set => _totalresult = value; }
        public string computerName { get => _computerName; set => _computerName = value; }
        public string computerIP { get => _computerIP; set => _computerIP = value; }
        public string fixturecode { get => _fixturecode; set => _fixturecode = value; }
        public string station { get => _station; set => _station = value; }
        public string partno { get => _partno; set => _partno = value; }
        public string poftwareversion { get => _poftwareversion; set => _poftwareversion = value; }
        public string plan { get => _plan; set => _plan = value; }
        public string outtime { get => _outtime; set => _outtime = value; }
        /// <summary>
        /// Exvalue is a struct held in a public field, so exvalue.itemlist can be assigned in
        /// place. itemlist starts null and must be given a list before items are added.
        /// </summary>
        public Exvalue exvalue = new Exvalue();

        public struct Exvalue
        {
            public List<ItemList> itemlist;
        }

        public class SubmitTestResults
        {
            public string barcode { get; set; }
            public string workorder { get; set; }
            public string partno { get; set; }
            public string station { get; set; }
            public string equipmentno { get; set; }

            public string fixturecode { get; set; }
            public string computerName { get; set; }
            public string computerIP { get; set; }
            public string bootdurationm { get; set; }
            public string downduration { get; set; }
            public string result { get; set; }
            public string faildescribe { get; set; }
            public string outtime { get; set; }
        }
        /// <summary>
        /// Unlike SubmitTestResults, this record has intime but no result, fixture or duration
        /// fields.
        /// </summary>
        public class SNVerification
        {
            public string barcode { get; set; }
            public string workorder { get; set; }
            public string partno { get; set; }
            public string station { get; set; }
            public string equipmentno { get; set; }
            public string computerName { get; set; }
            public string computerIP { get; set; }
            public string intime { get; set; }
        }

        /// <summary>
        /// ItemList and _item_value are structs, so an entry read back from itemlist is a copy. To
        /// change one, modify the copy and store it back at its index.
        /// </summary>
        public struct ItemList
        {
            private string _itemname;

            public string itemname { get => _itemname; set => _itemname = value; }
            /// <summary>
            /// itemvalue is a struct field, so its setters work through an ItemList variable but
            /// not directly on a list element expression.
            /// </summary>
            public _item_value itemvalue;
        }

        public struct _item_value
        {
            private string strattime;
            private string stoptime;
            private string uplimit;
            private string dnlimit;
            private string result;
            private string testvalue1;

            public string Strattime { get => strattime; set => strattime = value; }
            public string Stoptime { get => stoptime; set => stoptime = value; }
            public string Uplimit { get => uplimit; set => uplimit = value; }
            public string Dnlimit { get => dnlimit; set => dnlimit = value; }
            public string Result { get => result; set => result = value; }
            public string Testvalue1 { get => testvalue1; set => testvalue1 = value; }
        }
    }

}
