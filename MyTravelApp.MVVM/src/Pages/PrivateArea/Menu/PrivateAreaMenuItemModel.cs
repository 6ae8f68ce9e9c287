/*
 * Builds the private area menu for the current configuration. B2B and B2C each get five entries in
 * the same order: documents, vaccinations, medical info, ICE numbers and notifications. Both lists
 * use the same images and target pages and differ only in their title keys. A fresh list of fresh
 * items is created on every call, so callers may change what they receive without touching later
 * results.
 */
using System.Collections.Generic;
using MyTravelApp.Business;
using MyTravelApp.MVVM.Controls.Menu;
using MyTravelApp.Models;

namespace MyTravelApp.MVVM.Pages.PrivateArea.Menu
{
    public class PrivateAreaMenuItemModel : MenuItemModel
    {
        /// <summary>
        /// B2B is checked first, so a configuration with both flags set gets the B2B list. With
        /// neither flag set the result is an empty list, not null.
        /// </summary>
        public static List<MenuItemModel> Default()
        {
            if (Configuration.Get().IsB2B)
                return new List<MenuItemModel>() {
                    new MenuItemModel() {
                        // Title holds a resource key in the same lbl_ style passed to Resource
                        // elsewhere, not display text; Bullet, Background and Icon are image file
                        // names. Page is the namespace-qualified type name of the target view as a
                        // plain string, so moving or renaming a view is not caught by the compiler
                        // and this string must be updated by hand.
                        Title = "lbl_private_my_documents",
                        Bullet = "elmelia_icon_right.png",
                        Background = "imieidocumenti.png",
                        Icon="imieidocumenti_ico.png",
                        Page = "MyTravelApp.MVVM.Pages.PrivateArea.MyDocuments.DocumentsView",
                        IsEnabled = true
                    },
                    new MenuItemModel() {
                        Title = "lbl_private_my_vaccinations",
                        Bullet = "elmelia_icon_right.png",
                        Background = "vaccinazione.png",
                        Icon ="vaccinazione_ico.png",
                        IsEnabled = true,
                        Page = "MyTravelApp.MVVM.Pages.PrivateArea.MyVaccinations.MyVaccinationsView"
                    },
                    new MenuItemModel() {
                        Title = "lbl_private_my_medical_info",
                        Bullet = "elmelia_icon_right.png",
                        Background = "infomediche.png",
                        Icon="infomediche_ico.png",
                        Page = "MyTravelApp.MVVM.Pages.PrivateArea.MedicalInfo.MedicalInfosView",
                        IsEnabled = true
                    },
                    new MenuItemModel() {
                        Title = "lbl_private_my_ice_numbers",
                        Bullet = "elmelia_icon_right.png",
                        Background = "ice.png",
                        Icon="ice_ico.png",
                        Page = "MyTravelApp.MVVM.Pages.PrivateArea.IceNumber.IceNumbersView",
                        IsEnabled = true
                    },
                    new MenuItemModel() {
                        Title = "lbl_private_my_notifications",
                        Bullet = "elmelia_icon_right.png",
                        Background = "notifiche.png",
                        Icon="notifiche_ico.png",
                        Page = "MyTravelApp.MVVM.Pages.MyTravels.Notification.NotificationsView",
                        IsEnabled = true
                    }
                };
            if (Configuration.Get().IsB2C)
                return new List<MenuItemModel>()
                {
                    new MenuItemModel() {
                        // The B2C entries use the _ass_ variants of the same title keys and
                        // otherwise mirror the B2B list entry for entry. Changing an image or page
                        // in one list leaves the other unchanged unless it is edited too.
                        Title = "lbl_private_ass_my_documents",
                        Bullet = "elmelia_icon_right.png",
                        Background = "imieidocumenti.png",
                        Icon="imieidocumenti_ico.png",
                        Page = "MyTravelApp.MVVM.Pages.PrivateArea.MyDocuments.DocumentsView",
                        IsEnabled = true
                    },
                    new MenuItemModel() {
                        Title = "lbl_private_ass_my_vaccinations",
                        Bullet = "elmelia_icon_right.png",
                        Background = "vaccinazione.png",
                        Icon="vaccinazione_ico.png",
                        IsEnabled = true,
                        Page = "MyTravelApp.MVVM.Pages.PrivateArea.MyVaccinations.MyVaccinationsView"
                    },
                    new MenuItemModel() {
                        Title = "lbl_private_ass_my_medical_info",
                        Bullet = "elmelia_icon_right.png",
                        Background = "infomediche.png",
                        Icon="infomediche_ico.png",
                        Page = "MyTravelApp.MVVM.Pages.PrivateArea.MedicalInfo.MedicalInfosView",
                        IsEnabled = true
                    },
                    new MenuItemModel() {
                        Title = "lbl_private_ass_my_ice_numbers",
                        Bullet = "elmelia_icon_right.png",
                        Background = "ice.png",
                        Icon="ice_ico.png",
                        Page = "MyTravelApp.MVVM.Pages.PrivateArea.IceNumber.IceNumbersView",
                        IsEnabled = true
                    },
                    new MenuItemModel() {
                        Title = "lbl_private_ass_my_notifications",
                        Bullet = "elmelia_icon_right.png",
                        Background = "notifiche.png",
                        Icon="notifiche_ico.png",
                        Page = "MyTravelApp.MVVM.Pages.MyTravels.Notification.NotificationsView",
                        IsEnabled = true
                    }
                };
            // Reached only when neither IsB2B nor IsB2C is set, so callers get a menu with no
            // entries.
            return new List<MenuItemModel> ();
        }
    }
}
