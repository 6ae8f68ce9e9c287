/*
 * A toolbar item whose name and icon can be set through bindings. The two bindable properties have
 * change callbacks that copy each new value onto ToolbarItem's own Name and Icon. Because those
 * callbacks only run on a value change, the defaults are never copied until a value is actually
 * set.
 */
using MyTravelApp.MVVM;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Controls
{
    /* 
     * 
     * Implementation of a MyTravel toolbar item. 
     */
    public class MyTravelToolbarItem : ToolbarItem
    {

        #region Properties
        /// <summary>
        /// Two-way, default "Item"; nameChanged forwards every change to the inherited Name.
        /// </summary>
        public static readonly BindableProperty NameProperty = BindableProperty.Create<MyTravelToolbarItem, string>(p => p.Name, "Item", BindingMode.TwoWay, null, nameChanged);

        public static readonly BindableProperty IconProperty = BindableProperty.Create<MyTravelToolbarItem, string>(p => p.Image, "pleaseassignaniconimage.png", BindingMode.TwoWay, null, iconChanged);

        /// <summary>
        /// A plain property outside the bindable store; setting it directly leaves Icon unchanged,
        /// because only iconChanged rebuilds the icon.
        /// </summary>
        public string Image { get; set; }
        #endregion

        #region Events & Delegates
        private static void nameChanged(BindableObject me, string oldValue, string newValue)
        {
            ((MyTravelToolbarItem)me).Name = newValue;
        }

        /// <summary>
        /// Stores the file name and then loads it as the icon. The cast relies on
        /// ImageSource.FromFile producing a FileImageSource.
        /// </summary>
        private static void iconChanged(BindableObject me, string oldValue, string newValue)
        {
            ((MyTravelToolbarItem)me).Image = newValue;
            ((MyTravelToolbarItem)me).Icon = (FileImageSource)ImageSource.FromFile(((MyTravelToolbarItem)me).Image);
        }
        #endregion
    }
}
