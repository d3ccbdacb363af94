using System;

namespace ETDSimpleUI.Component.FunctionBlock.Item.ListPanel
{
    public class PopupWindow_Scroll_WIN8 : PopupWindow_Scroll
    {
        public PopupWindow_Scroll_WIN8()
            : base(new string[] { "Auto", "Inertia" })
        {
            this.Name = "PopupWindow_Scroll_WIN8";
        }

        /// <summary>
        /// The value saved for a row: its rows are the classic popup's first two modes, so it is the row's index there.
        /// </summary>
        public uint GetRegValue(uint index)
        {
            return index;
        }
    }
}
