// The part that Silverlight's build generates from App.xaml.
using System;
using System.Windows;

namespace TileViewMinimizedPosition
{
    public partial class App
    {
        private void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/TileViewMinimizedPosition;component/App.xaml", UriKind.Relative));
        }
    }
}
