/*
 * Orders ListView rows for column sorting. The row at index 0 and any ".." row go first, and rows
 * with an empty second column go before rows that have one. Other pairs are compared by the chosen
 * column as a long size, a DateTime or text. Setting column to the value it already holds flips
 * the direction instead, so assigning it on each header click toggles between ascending and
 * descending.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace FlexGuiLauncher
{
    public class ListViewItemComparer : IComparer
    {
        private int _column;

        public int column
        {
            get
            {
                return _column;
            }
            set
            {
                if( _column == value )
                {
                    // Reassigning the current column only toggles the direction, while picking a
                    // new column keeps the direction it already has.
                    this.order = (this.order) ? false : true;
                }
                else
                {
                    _column = value;
                }
            }
        }
        /// <summary>
        /// true means descending: Compare multiplies its results by -1 while this is true.
        /// </summary>
        private bool _order = true;

        public bool order
        {
            get
            {
                return _order;
            }
            set
            {
                _order = value;
            }
        }

        public ListViewItemComparer( int col)
        {
            // _column starts at 0, so new ListViewItemComparer(0) takes the toggle branch and
            // starts ascending (order false), while any other column starts descending.
            this.column = col;
        }

        public int Compare(object x, object y)
        {
            ListViewItem itemX = x as ListViewItem;
            ListViewItem itemY = y as ListViewItem;

            int rev = (_order == true) ? -1 : 1;

            //上の階層へのItemは一番上
            if (itemX.Index == 0)
            {
                // Index 0 is tested before the ".." text, so the row at index 0 stays first
                // whatever it shows.
                return -1;
            }
            if (itemY.Index == 0)
            {
                return 1;
            }
            if (itemX.SubItems[0].Text == "..")
            {
                return -1;
            }
            if (itemY.SubItems[0].Text == "..")
            {
                return 1;
            }

            //サイズ欄が空のフォルダは先頭
            if( itemX.SubItems[1].Text == "" && itemY.SubItems[1].Text != "")
            {
                // Rows whose second column is empty count as folders here; two such rows fall
                // through to the column comparison.
                return -1;
            }
            if( itemX.SubItems[1].Text != "" && itemY.SubItems[1].Text == "")
            {
                return 1;
            }

            switch( _column )
            {
                case 1:    //ファイルサイズ
                    // Tag must hold a boxed long, and a missing Tag counts as 0; sizes 100 and
                    // 2048 give -1 ascending and 1 descending.
                    long sizex = (itemX.SubItems[_column].Tag == null) ? 0 : (long)itemX.SubItems[_column].Tag;
                    long sizey = (itemY.SubItems[_column].Tag == null) ? 0 : (long)itemY.SubItems[_column].Tag;
                    int r = 0;
                    if (sizex > sizey) r = 1;
                    if( sizex < sizey) r = -1;
                    return r * rev;
                case 3: //日付
                    object sdx = itemX.SubItems[_column].Tag;
                    object sdy = itemY.SubItems[_column].Tag;

                    // A missing date sorts after every date when ascending and before them when
                    // descending, as if it were later than all of them.
                    if (sdx == null && sdy != null)
                    {
                        return rev;
                    }
                    if( sdx != null && sdy == null)
                    {
                        return -1 * rev;
                    }
                    if( sdx == null && sdy == null)
                    {
                        return 0;
                    }

                    DateTime dtx = (DateTime) sdx;
                    DateTime dty = (DateTime) sdy;
                    return DateTime.Compare(dtx, dty) * rev;
                default:
                    // String.Compare with no options compares by culture, so "10" sorts before
                    // "9".
                    return String.Compare(itemX.SubItems[_column].Text, itemY.SubItems[_column].Text) * rev;
            }
        }
    }
}
