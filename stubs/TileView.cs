// Plain stand-in for the tile view control library: tiles in slots, one of them maximized at most; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Telerik.Windows
{
    public class RadRoutedEventArgs : RoutedEventArgs { }
}

namespace Telerik.Windows.Controls
{
    public enum TileViewItemState { Restored, Maximized, Minimized }

    public class RadTileView : FrameworkElement
    {
        public event EventHandler<RadRoutedEventArgs> TilesStateChanged;

        public IEnumerable ItemsSource
        {
            get => Items;
            set
            {
                // The stub needs every item to be a RadTileViewItem and stores the items
                // themselves. The library's items control accepts any objects and generates
                // RadTileViewItem containers for them.
                Items = value.Cast<RadTileViewItem>().ToList();
                Items.ForEach(tile => tile.view = this);
            }
        }

        public List<RadTileViewItem> Items { get; private set; } = new List<RadTileViewItem>();

        public object MaximizedItem => Items.FirstOrDefault(tile => tile.TileState == TileViewItemState.Maximized);

        internal void OnTilesStateChanged() => TilesStateChanged?.Invoke(this, new RadRoutedEventArgs());
    }

    public class RadTileViewItem : FrameworkElement
    {
        internal RadTileView view;
        int position;
        TileViewItemState tileState;

        public object Header { get; set; }

        // A taken slot is traded: the tile that held it moves to the slot just left.
        public int Position
        {
            get => position;
            set
            {
                var holder = view?.Items.FirstOrDefault(tile => tile != this && tile.position == value);
                if (holder != null)
                    holder.position = position;
                position = value;
            }
        }

        public TileViewItemState TileState
        {
            get => tileState;
            set
            {
                foreach (var tile in view.Items)
                    tile.tileState = value == TileViewItemState.Maximized ? TileViewItemState.Minimized : TileViewItemState.Restored;
                tileState = value;
                view.OnTilesStateChanged();
            }
        }
    }
}
