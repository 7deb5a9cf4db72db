/*
 * Click event signature for child items, using the standard sender and EventArgs pair.
 */
using System;

namespace SkinControl.SkinControl.SkinControls.SkinTreeView
{
    public delegate void SkinControlChildItemOnClick(object sender, EventArgs e);
}
