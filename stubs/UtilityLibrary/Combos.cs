// Stand-in for UtilityLibrary.Combos (a third-party tree drop-down combo control): only the event-argument types of
// its TreeCombo.DataFill and CustomCombo.CloseDropDown events, which the hubs' cbbLev_* handlers take (no such
// control is on any form).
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
        // The tree the drop-down shows; the DataFill handler adds its nodes to it.
        public class EventArgsTreeDataFill : EventArgs
        {
            public EventArgsTreeDataFill(TreeView bindedControl)
            {
                BindedControl = bindedControl;
            }

            public TreeView BindedControl { get; private set; }
        }
    }
}
