// Stand-in for UtilityLibrary (a library of combo-box controls): only the event-argument types that the cbbLev_*
// handlers of frmreal712 and frmreal718 take; their TreeCombo control is on neither form, so nothing raises them.
using System;
using System.Windows.Forms;

namespace UtilityLibrary.Combos
{
    public class CustomCombo
    {
        public class EventArgsCloseDropDown : EventArgs
        {
        }
    }

    public class TreeCombo : CustomCombo
    {
        // the tree the drop-down shows, for the handler to fill
        public class EventArgsTreeDataFill : EventArgs
        {
            public TreeView BindedControl = new TreeView();
        }
    }
}
