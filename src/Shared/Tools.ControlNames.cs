/*
 * Applies per-user-interface text and visibility settings from the shared LocalStrings data set to
 * a WinForms control and the items it holds. ChangeControlName checks the data set first. It then
 * handles the control's context menu and, by exact runtime type, DevExpress TreeList columns, grid
 * columns, NavBar groups and items, and the items of MenuStrip, ToolStrip and StatusStrip
 * controls, and finally the control's own Text, Visible, Enabled and Checked. Every lookup filters
 * Tables[0] by the iSharedUserInterfaceId field and an element's Name, and reads the first row
 * Select returns. IterateMenuItem walks nested drop-down menus recursively with the same lookup,
 * and exceptions are swallowed, so a failing step quietly ends its enclosing try and leaves
 * earlier changes in place.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Shared
{
    public partial class Tools
    {

        /// <summary>
        /// Works on one control only; nothing here walks _Control.Controls, so child controls are
        /// not visited and a caller has to pass each control it wants localized. Only elements with
        /// a matching row change; a control or item without a row keeps the text it already has.
        /// </summary>
        private void ChangeControlName(Control _Control)
        {
          // The outer catch swallows any exception, so a bad cast, a malformed filter or a
          // non-numeric visibility value stops all remaining work for this control without telling
          // the caller.
          try
          {
              // Requires at least two tables although only Tables[0] is read here; a data set with
              // just one table, or with an empty first table, makes the whole method do nothing.
              if (LocalStrings != null && LocalStrings.Tables.Count>1 && LocalStrings.Tables[0].Rows.Count>0)
              {
                   

                    // The context menu is handled for every control type, before and apart from
                    // the type-specific branches below.
                    if (_Control.ContextMenuStrip != null)
                    {
                        // Items are enumerated as Object because a ContextMenuStrip can hold
                        // separators, text boxes and other item kinds; only plain menu items are
                        // processed.
                        foreach (Object o in _Control.ContextMenuStrip.Items)
                        {
                            // GetType() == typeof(...) matches the exact type only, so an item of
                            // a class derived from ToolStripMenuItem is skipped along with its
                            // sub-menu.
                            if (o.GetType() == typeof(ToolStripMenuItem))
                            {
                                // The filter reads <UI id column>=<id> AND <name column>='<item
                                // name>'; with an id of 7 and an item named mnuCopy it becomes
                                // ...=7 AND ...='mnuCopy'. Select is run again for the existence
                                // test and for each value read, each time with the same filter
                                // against the same table.
                                if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)o).Name + "'").Length != 0)
                                {
                                    ((ToolStripMenuItem)o).Text = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)o).Name + "'")[0][Column_ControlText].ToString();

                                    // A visibility value of 0 hides the item; any other number
                                    // leaves Visible as it is, so this never shows a hidden item
                                    // again. A value Convert.ToInt32 cannot parse throws and is
                                    // swallowed by the outer catch.
                                    if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)o).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                        ((ToolStripMenuItem)o).Visible = false;
                                }
                                // Recursion into sub-items happens whether or not this item had a
                                // row, so nested items are localized even when their parent keeps
                                // its current text.
                                IterateMenuItem(((ToolStripMenuItem)o));
                            }
                        }
                    }            

                    // Exact type check: a control of a class derived from TreeList does not enter
                    // this branch.
                    if (_Control.GetType() == typeof(DevExpress.XtraTreeList.TreeList))
                    {
                          foreach (DevExpress.XtraTreeList.Columns.TreeListColumn o in ((DevExpress.XtraTreeList.TreeList)_Control).Columns)
                          {
                              // Columns are matched by their Name property, not by caption or
                              // bound field.
                              if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + o.Name + "'").Length != 0)
                              {
                                  o.Caption = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + o.Name + "'")[0][Column_ControlText].ToString();
                                  // A VisibleIndex of -1 removes the column from display; a value
                                  // other than 0 does not bring back a column that is already
                                  // hidden.
                                  if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + o.Name + "'")[0][Colum_Visible].ToString()) == 0)
                                      o.VisibleIndex = -1;
                              }
                          }
                    }

                    // For grids every view in the control's Views collection is visited, not only
                    // the main view.
                    if (_Control.GetType() == typeof(DevExpress.XtraGrid.GridControl))
                    {
                          // The foreach casts each view to GridView; a view of another kind throws
                          // InvalidCastException at this point, and the outer catch swallows it,
                          // ending the method.
                          foreach (DevExpress.XtraGrid.Views.Grid.GridView g in ((DevExpress.XtraGrid.GridControl)_Control).Views)
                          {
                              foreach (DevExpress.XtraGrid.Columns.GridColumn c in g.Columns)
                              {
                                  // The filter uses only the UI id and the column Name, so
                                  // same-named columns in different views read the same row.
                                  if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + c.Name + "'").Length != 0)
                                  {
                                      c.Caption = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + c.Name + "'")[0][Column_ControlText].ToString();
                                      // Hides the grid column the same way as the tree list
                                      // columns above, by taking it out of the visible order.
                                      if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + c.Name + "'")[0][Colum_Visible].ToString()) == 0)
                                          c.VisibleIndex = -1;
                                  }
                              }
                          }
                    }

                    // Groups and items are handled in two separate passes, over Groups and then
                    // over Items.
                    if (_Control.GetType() == typeof(DevExpress.XtraNavBar.NavBarControl))
                    {

                        foreach (DevExpress.XtraNavBar.NavBarGroup g in ((DevExpress.XtraNavBar.NavBarControl)_Control).Groups)
                        {
                            if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + g.Name + "'").Length != 0)
                            {
                                g.Caption = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + g.Name + "'")[0][Column_ControlText].ToString();
                                // Unlike the other branches, NavBar elements are shown as well as
                                // hidden: 0 sets Visible to false, 1 sets it to true, and any
                                // other integer leaves it unchanged.
                                if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + g.Name + "'")[0][Colum_Visible].ToString()) == 0)
                                    g.Visible = false;
                                // Runs Select and the conversion a second time on the same row;
                                // both checks read one value, so at most one of the two
                                // assignments applies.
                                if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + g.Name + "'")[0][Colum_Visible].ToString()) == 1)
                                    g.Visible = true;
                            }
                        }


                        // Items are localized apart from their groups, so an item inside a hidden
                        // group still gets its own Visible value from its row.
                        foreach (DevExpress.XtraNavBar.NavBarItem i in ((DevExpress.XtraNavBar.NavBarControl)_Control).Items)
                        {
                            if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + i.Name + "'").Length != 0)
                            {
                                i.Caption = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + i.Name + "'")[0][Column_ControlText].ToString();
                                // Same 0-hides, 1-shows rule as for groups.
                                if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + i.Name + "'")[0][Colum_Visible].ToString()) == 0)
                                    i.Visible = false;
                                if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + i.Name + "'")[0][Colum_Visible].ToString()) == 1)
                                    i.Visible = true;

                            }
                        }
                    }

                    // MenuStrip derives from ToolStrip, but the exact type checks keep menu strips
                    // out of the ToolStrip branch below, so only this branch handles their items.
                    if (_Control.GetType() == typeof(MenuStrip))
                    {
                        foreach (Object o in ((MenuStrip)_Control).Items)
                        {

                            if (o.GetType() == typeof(ToolStripMenuItem))
                            {
                                if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)o).Name + "'").Length != 0)
                                {
                                    ((ToolStripMenuItem)o).Text = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)o).Name + "'")[0][Column_ControlText].ToString();

                                    if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)o).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                        ((ToolStripMenuItem)o).Visible = false;
                                }
                                // Nested menus are walked by IterateMenuItem; top-level items of
                                // other kinds, such as text boxes or combo boxes, are left alone.
                                IterateMenuItem(((ToolStripMenuItem)o));
                            }
                        }
                    }

                    // Only a control whose runtime type is exactly ToolStrip enters here;
                    // StatusStrip and MenuStrip, also ToolStrip subclasses, have their own
                    // branches.
                    if (_Control.GetType() == typeof(ToolStrip))
                    {
                        // Each item is tested against every listed type in turn; the tests compare
                        // exact types, so at most one block runs for an item.
                        foreach (Object o in ((ToolStrip)_Control).Items)
                        {
                            // Buttons have no children, so only Text and Visible are set.
                            if (o.GetType() == typeof(ToolStripButton))
                            {
                                if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripButton)o).Name.ToString() + "'").Length != 0)
                                {
                                    ((ToolStripButton)o).Text = LocalStrings.Tables[0].Select(Column_UIID + " = " + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripButton)o).Name + "'")[0][Column_ControlText].ToString();
                                    // A 0 hides the button; other values keep its current
                                    // visibility.
                                    if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripButton)o).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                        ((ToolStripButton)o).Visible = false;
                                }
                            }

                            // Unlike the MenuStrip and context-menu branches, a menu item placed
                            // directly on a ToolStrip is not descended into, so its drop-down
                            // children keep their text.
                            if (o.GetType() == typeof(ToolStripMenuItem))
                            {
                                if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)o).Name + "'").Length != 0)
                                {
                                    ((ToolStripMenuItem)o).Text = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)o).Name + "'")[0][Column_ControlText].ToString();
                                    if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)o).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                        ((ToolStripMenuItem)o).Visible = false;
                                }
                            }

                            if (o.GetType() == typeof(ToolStripDropDownItem))
                            {
                                if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripDropDownItem)o).Name + "'").Length != 0)
                                {
                                    ((ToolStripDropDownItem)o).Text = LocalStrings.Tables[0].Select(Column_UIID + " = " + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + " = '" + ((ToolStripDropDownItem)o).Name + "'")[0][Column_ControlText].ToString();
                                    if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripDropDownItem)o).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                        ((ToolStripDropDownItem)o).Visible = false;
                                }
                            }

                            // Drop-down buttons get their own text and visibility first, then each
                            // direct ToolStripMenuItem child is processed and descended into
                            // through IterateMenuItem.
                            if (o.GetType() == typeof(ToolStripDropDownButton))
                            {
                                if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripDropDownButton)o).Name + "'").Length != 0)
                                {
                                    ((ToolStripDropDownButton)o).Text = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripDropDownButton)o).Name + "'")[0][Column_ControlText].ToString();
                                    if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripDropDownButton)o).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                        ((ToolStripDropDownButton)o).Visible = false;
                                }
                                // Children are visited even when the button itself had no row or
                                // was just hidden.
                                foreach (Object p in ((ToolStripDropDownButton)o).DropDownItems)
                                {
                                    if (p.GetType() == typeof(ToolStripMenuItem))
                                    {
                                        if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)p).Name + "'").Length != 0)
                                        {
                                            ((ToolStripMenuItem)p).Text = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)p).Name + "'")[0][Column_ControlText].ToString();
                                            if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)p).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                                ((ToolStripMenuItem)p).Visible = false;
                                        }

                                        // Levels below the first drop-down level are handled by
                                        // IterateMenuItem's recursion.
                                        IterateMenuItem(((ToolStripMenuItem)p));
                                    }
                                }
                            }



                            // Status labels are handled on a plain ToolStrip here as well as on a
                            // StatusStrip below.
                            if (o.GetType() == typeof(ToolStripStatusLabel))
                            {
                                if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripStatusLabel)o).Name + "'").Length != 0)
                                {
                                    ((ToolStripStatusLabel)o).Text = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripStatusLabel)o).Name + "'")[0][Column_ControlText].ToString();
                                    if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripStatusLabel)o).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                        ((ToolStripStatusLabel)o).Visible = false;
                                }
                            }


                            // Split buttons follow the drop-down button pattern: own text and
                            // visibility first, then each menu item in the drop-down part.
                            if (o.GetType() == typeof(ToolStripSplitButton))
                            {
                                if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripSplitButton)o).Name + "'").Length != 0)
                                {
                                    ((ToolStripSplitButton)o).Text = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripSplitButton)o).Name + "'")[0][Column_ControlText].ToString();
                                    if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripSplitButton)o).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                        ((ToolStripSplitButton)o).Visible = false;
                                }

                                foreach (Object p in ((ToolStripSplitButton)o).DropDownItems)
                                {
                                    if (p.GetType() == typeof(ToolStripMenuItem))
                                    {
                                        if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)p).Name + "'").Length != 0)
                                        {
                                            ((ToolStripMenuItem)p).Text = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)p).Name + "'")[0][Column_ControlText].ToString();
                                            if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)p).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                                ((ToolStripMenuItem)p).Visible = false;
                                        }
                                        IterateMenuItem(((ToolStripMenuItem)p));
                                    }
                                }
                            }

                        }
                    }

                    // Items of a StatusStrip go through the same per-type steps as those of a
                    // ToolStrip above.
                    if (_Control.GetType() == typeof(StatusStrip))
                    {
                        // The blocks below repeat the ToolStrip branch block for block, including
                        // which item types are descended into, so the two lists of item types
                        // match.
                        foreach (Object o in ((StatusStrip)_Control).Items)
                        {
                            if (o.GetType() == typeof(ToolStripButton))
                            {
                                if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripButton)o).Name.ToString() + "'").Length != 0)
                                {
                                    ((ToolStripButton)o).Text = LocalStrings.Tables[0].Select(Column_UIID + " = " + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripButton)o).Name + "'")[0][Column_ControlText].ToString();
                                    if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripButton)o).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                        ((ToolStripButton)o).Visible = false;
                                }
                            }

                            if (o.GetType() == typeof(ToolStripMenuItem))
                            {
                                if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)o).Name + "'").Length != 0)
                                {
                                    ((ToolStripMenuItem)o).Text = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)o).Name + "'")[0][Column_ControlText].ToString();
                                    if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)o).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                        ((ToolStripMenuItem)o).Visible = false;
                                }
                            }

                            if (o.GetType() == typeof(ToolStripDropDownItem))
                            {
                                if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripDropDownItem)o).Name + "'").Length != 0)
                                {
                                    ((ToolStripDropDownItem)o).Text = LocalStrings.Tables[0].Select(Column_UIID + " = " + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + " = '" + ((ToolStripDropDownItem)o).Name + "'")[0][Column_ControlText].ToString();
                                    if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripDropDownItem)o).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                        ((ToolStripDropDownItem)o).Visible = false;
                                }
                            }

                            // As in the ToolStrip branch, only direct ToolStripMenuItem children
                            // of the drop-down are processed here, and deeper levels go through
                            // IterateMenuItem.
                            if (o.GetType() == typeof(ToolStripDropDownButton))
                            {
                                if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripDropDownButton)o).Name + "'").Length != 0)
                                {
                                    ((ToolStripDropDownButton)o).Text = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripDropDownButton)o).Name + "'")[0][Column_ControlText].ToString();
                                    if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripDropDownButton)o).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                        ((ToolStripDropDownButton)o).Visible = false;
                                }
                                foreach (Object p in ((ToolStripDropDownButton)o).DropDownItems)
                                {
                                    if (p.GetType() == typeof(ToolStripMenuItem))
                                    {
                                        if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)p).Name + "'").Length != 0)
                                        {
                                            ((ToolStripMenuItem)p).Text = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)p).Name + "'")[0][Column_ControlText].ToString();
                                            if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)p).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                                ((ToolStripMenuItem)p).Visible = false;
                                        }
                                        IterateMenuItem(((ToolStripMenuItem)p));
                                    }
                                }
                            }

                            // Status labels carry only Text and Visible; they have no children to
                            // walk.
                            if (o.GetType() == typeof(ToolStripStatusLabel))
                            {
                                if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripStatusLabel)o).Name + "'").Length != 0)
                                {
                                    ((ToolStripStatusLabel)o).Text = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripStatusLabel)o).Name + "'")[0][Column_ControlText].ToString();
                                    if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripStatusLabel)o).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                        ((ToolStripStatusLabel)o).Visible = false;
                                }
                            }

                            // Split button and its drop-down menu items, handled the same way as
                            // in the ToolStrip branch.
                            if (o.GetType() == typeof(ToolStripSplitButton))
                            {
                                if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripSplitButton)o).Name + "'").Length != 0)
                                {
                                    ((ToolStripSplitButton)o).Text = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripSplitButton)o).Name + "'")[0][Column_ControlText].ToString();
                                    if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripSplitButton)o).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                        ((ToolStripSplitButton)o).Visible = false;
                                }

                                foreach (Object p in ((ToolStripSplitButton)o).DropDownItems)
                                {
                                    if (p.GetType() == typeof(ToolStripMenuItem))
                                    {
                                        if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)p).Name + "'").Length != 0)
                                        {
                                            ((ToolStripMenuItem)p).Text = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)p).Name + "'")[0][Column_ControlText].ToString();
                                            if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)p).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                                ((ToolStripMenuItem)p).Visible = false;
                                        }
                                        IterateMenuItem(((ToolStripMenuItem)p));

                                    }
                                }
                            }

                        }
                    }


                    else if (LocalStrings.Tables[0].Select(Column_UIID + " = " + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + " ='" + _Control.Name + "'").Length != 0)
                    {

                        // The else binds only to the StatusStrip check, so this lookup of the
                        // control's own Name runs for every control that is not exactly a
                        // StatusStrip, including TreeLists, grids, NavBars, MenuStrips and
                        // ToolStrips already handled above, whenever a row exists for that name.
                        _Control.Text = LocalStrings.Tables[0].Select(Column_UIID + " = " + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + " = '" + _Control.Name + "'")[0][Column_ControlText].ToString();

                        // Hides the control on 0; other values do not show a control that is
                        // already hidden. A conversion failure here goes to the outer catch and
                        // skips the Enabled and Checked steps.
                        if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + " = " + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + " = '" + _Control.Name + "'")[0][Colum_Visible].ToString()) == 0)
                            _Control.Visible = false;

                        // The inner try keeps errors in the optional Enabled and Checked steps
                        // inside this block; an error still skips any step after it within this
                        // try.
                        try
                        {
                            // The Enable column is optional; when the table lacks it, Enabled is
                            // left untouched. A 0 disables the control, and other values never
                            // enable it again.
                            if (LocalStrings.Tables[0].Columns.Contains(Colum_Enable))
                            {
                                if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + " = " + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + " = '" + _Control.Name + "'")[0][Colum_Enable].ToString()) == 0)
                                    _Control.Enabled = false;
                            }
                            // Runs after the Enabled step, so an exception here, such as the cast
                            // failing for a control that is not a CheckBox, leaves the Enabled
                            // change in place; the inner catch swallows it.
                            if (LocalStrings.Tables[0].Columns.Contains(CheckBox_Checked))
                            {
                                // A 0 clears Checked; a nonzero value does not set it.
                                if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + " = " + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + " = '" + _Control.Name + "'")[0][CheckBox_Checked].ToString()) == 0)
                                    ((CheckBox)_Control).Checked = false;
                            }
                        }
                        catch { }

                    }
                    
              }
          }
          catch { }
        }

        /// <summary>
        /// Recursively applies row text and visibility to every ToolStripMenuItem of exact type
        /// under a menu item, depth first; it does not check LocalStrings itself and relies on the
        /// check in ChangeControlName.
        /// </summary>
        private void IterateMenuItem(ToolStripMenuItem _ToolStripMenuItem)
        {
            // Each recursion level has its own catch, so a failure inside a nested sub-menu
            // returns to its parent, which then goes on with the next sibling, while a failure at
            // this level ends the siblings left at this level.
            try
            {
                // An item with no drop-down items yields an empty collection, which ends the
                // recursion at that branch.
                foreach (Object p in _ToolStripMenuItem.DropDownItems)
                {

                    // Separators and other item kinds are skipped and not descended into.
                    if (p.GetType() == typeof(ToolStripMenuItem))
                    {
                        if (LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)p).Name + "'").Length != 0)
                        {
                            ((ToolStripMenuItem)p).Text = LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)p).Name + "'")[0][Column_ControlText].ToString();
                            // Only hides on 0, as in the other menu handling; other values leave
                            // Visible unchanged.
                            if (Convert.ToInt32(LocalStrings.Tables[0].Select(Column_UIID + "=" + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + "='" + ((ToolStripMenuItem)p).Name + "'")[0][Colum_Visible].ToString()) == 0)
                                ((ToolStripMenuItem)p).Visible = false;
                           
                        }
                        // Descends whether or not the item had a row, so the recursion goes as
                        // deep as the menu is nested.
                        IterateMenuItem(((ToolStripMenuItem)p));
                    }

                }
            }
            catch { }
        }
    }



}
