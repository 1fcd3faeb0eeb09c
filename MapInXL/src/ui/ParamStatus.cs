/*
 * Records a named set of control states, keyed by control Name with 1 for enable and -1 for
 * disable; Add throws if the same control name is added twice.
 */
using System.Collections;
using System.Windows.Forms;

namespace MapInXL.ui
{
    public class ParamStatus:Hashtable
    {
        string _name;
        public string name {
            get {return _name;}
        }

        public ParamStatus(string name):base()
        {
            _name = name;
        }

        public void addEnable(Control ctrl){
            this.Add(ctrl.Name, 1);
        }
        public void addDisable(Control ctrl){
            this.Add(ctrl.Name, -1);
        }
 
        /// <summary>
        /// Builds the opposite set under a new name by negating each stored value.
        /// </summary>
        public ParamStatus reverse(string name) {
            ParamStatus newParam = new ParamStatus(name);
            foreach(DictionaryEntry e in this) {
                newParam.Add(e.Key, -(int)this[e.Key]);
            }
            return newParam;
        }
    }
}
