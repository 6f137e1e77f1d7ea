/*
 * Shows four tiles in a RadTileView and, when a tile is maximized, reassigns the other tiles'
 * positions based on where they were at construction. The button handler and the tile-state
 * handler run the same reordering. Both read originalPositions, which is filled once in the
 * constructor and not changed afterward.
 */
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows;
using System.Collections.Generic;
using Telerik.Windows.Controls;

namespace TileViewMinimizedPosition
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Keys are the tile objects themselves. Every tile in items is added in the constructor,
        /// so lookups for the tiles shown by myTileView find an entry.
        /// </summary>
        Dictionary<RadTileViewItem, int> originalPositions = new Dictionary<RadTileViewItem, int>();
        ObservableCollection<RadTileViewItem> items = new ObservableCollection<RadTileViewItem>();

        private RadTileViewItem maximizedItem;

        public MainPage()
        {
            InitializeComponent();

            items.Add(new RadTileViewItem() { Header = "111", Position = 0 });
            items.Add(new RadTileViewItem() { Header = "222", Position = 1 });
            items.Add(new RadTileViewItem() { Header = "333", Position = 2 });
            items.Add(new RadTileViewItem() { Header = "444", Position = 3 });
            
            this.myTileView.ItemsSource = items;
            foreach (var item in items)
                originalPositions.Add(item, item.Position);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
           if (myTileView.MaximizedItem == null)
               return;

           foreach (RadTileViewItem item in this.myTileView.Items)
            {
     
                    if (item.TileState != Telerik.Windows.Controls.TileViewItemState.Maximized)
                    {
                        // Tiles that came before the maximized one shift up by one, and later ones
                        // keep their original slot. For example, with the tile at original
                        // position 2 maximized, positions 0 and 1 become 1 and 2 while 3 stays 3.
                        if (originalPositions[item] < originalPositions[myTileView.MaximizedItem as RadTileViewItem])
                            item.Position = originalPositions[item] + 1;
                        else if(originalPositions[item] > originalPositions[myTileView.MaximizedItem as RadTileViewItem])
                            item.Position = originalPositions[item];
                    }
            }
        }

        private void myTileView_TilesStateChanged(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            // The reordering runs only when a tile is maximized, because the lookups below use
            // MaximizedItem as a key.
            if (myTileView.MaximizedItem != null)
            {
                foreach (RadTileViewItem item in this.myTileView.Items)
                {
                    if (item.TileState != Telerik.Windows.Controls.TileViewItemState.Maximized)
                    {
                        if (originalPositions[item] < originalPositions[myTileView.MaximizedItem as RadTileViewItem])
                            item.Position = originalPositions[item] + 1;
                        else if (originalPositions[item] > originalPositions[myTileView.MaximizedItem as RadTileViewItem])
                            item.Position = originalPositions[item];
                    }
                }
            }
         
        }
    }
}
