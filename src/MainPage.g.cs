// The part that Silverlight's build generates from MainPage.xaml.
using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace TileViewMinimizedPosition
{
    public partial class MainPage
    {
        internal RadTileView myTileView;

        private void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/TileViewMinimizedPosition;component/MainPage.xaml", UriKind.Relative));
            myTileView = (RadTileView)FindName("myTileView");
        }
    }
}
