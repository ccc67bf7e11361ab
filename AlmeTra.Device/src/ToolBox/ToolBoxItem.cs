/*
 * Defines the contracts for a classified toolbox. Categories nest through a settable parent and
 * carry a CategoryType, and items add library, box, type and help details to the platform's
 * toolbox item. A builder creates categories and items, and each item receives its category as a
 * parameter. A provider returns the items together with the categories that start expanded and the
 * entry that has focus. A helper checks and installs the library for a given item and returns a
 * bool.
 */
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.LanguageModel;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace AlmeTra.Device.ToolBox
{
    /// <summary>
    /// Categories and items both extend this base, so one reference of this type, such as
    /// FocusedItem, can point to either.
    /// </summary>
    [ReleasedInterface]
    public interface IClassifiedToolBoxItemBase
    {
        Guid ItemGuid { get; set; }
    }

    [ReleasedInterface]
    public interface IClassifiedToolBoxCategory : _3S.CoDeSys.ToolBox.IToolBoxCategory, IClassifiedToolBoxItemBase
    {
        CategoryType CategoryType { get; }
        Icon SmallIcon { get; }
        IClassifiedToolBoxCategory ParentCategory { get; set; }
    }

    [ReleasedInterface]
    public interface IClassifiedToolBoxItem : _3S.CoDeSys.ToolBox.IToolBoxItem, IClassifiedToolBoxItemBase
    {
        string LibraryTitle { get; }
        bool IsSystemLib { get; }
        bool IsBox { get; }
        Operator ItemType { get; }
        string OnlineHelpUrl { get; }
    }

    [ReleasedInterface]
    public interface IClassifiedToolBoxItemBuilder
    {
        IClassifiedToolBoxCategory BuildCategory(
                               string sName
                             , string sDescription
                             , CategoryType type
                             , Icon smallIcon
                             , IClassifiedToolBoxCategory parent);


        IClassifiedToolBoxItem BuildCategoryToolBoxItem(
                               string stName
                             , string stDescription
                             , bool bEnabled
                             , bool bIsBox
                             , string sLibName
                             , Icon smallIcon
                             , IClassifiedToolBoxCategory category
                             , bool isSysLib
                             , bool draggable
                             , Operator itemType
                             , string sOnlineHelpUrl);
    }

    [ReleasedInterface]
    public interface IHasClassifiedToolBoxItems : _3S.CoDeSys.ToolBox.IHasToolBoxItems2
    {
        /// <summary>
        /// The items come back as the return value, and the default expansion and focus come back
        /// through the out parameter, so a caller gets both from one call.
        /// </summary>
        IEnumerable<IClassifiedToolBoxItem> GetClassifiedBoxItems(out IExpandedInfos defaultExpandedInfos);
        bool HasCategoryToolBoxItems { get; }
        void InsertToolBoxItem(IClassifiedToolBoxItem clickedItem);
    }

    [ReleasedInterface]
    public interface IExpandedInfos
    {
        List<IClassifiedToolBoxCategory> ExpandedCategory { get; }
        IClassifiedToolBoxItemBase FocusedItem { get; }
    }

    [ReleasedInterface]
    public interface IToolItemLibraryHelper
    {
        bool CheckAndInstallLibrary(IClassifiedToolBoxItem dragToolItem);
    }

    /// <summary>
    /// MyFavorite is the first member, so it is value 0 and default(CategoryType).
    /// </summary>
    public enum CategoryType
    {
        MyFavorite,
        Predefined,
        UserDefined,
        POUS
    }
}
