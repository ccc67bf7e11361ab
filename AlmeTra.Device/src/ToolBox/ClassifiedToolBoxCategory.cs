/*
 * A toolbox category node for device types, stored as a CoDeSys generic object. It keeps a display
 * name, description, icon, category type, parent category and item GUID, and can check whether a
 * CPU device id is on its exclusion list. The constructor with arguments fills every field except
 * ItemGuid and ExcludedCPUIds, which are set through their properties. The icon field and
 * ExcludedCPUIds carry no DefaultSerialization attribute, unlike the other stored fields.
 */
using System;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.ToolBox;
using System.Drawing;
using System.Linq;

namespace AlmeTra.Device.ToolBox
{
    /// <summary>
    /// 工具箱设备类型节点
    /// </summary>
    [TypeGuid("{86B4D30A-096B-45A3-A1AF-E0FB42084EEF}")]
    [StorageVersion("1.3.93.0")]
    public class ClassifiedToolBoxCategory : GenericObject2, IClassifiedToolBoxCategory
    {
        [DefaultSerialization("Description")]
        [DefaultDuplication(DuplicationMethod.None)]
        [StorageVersion("1.3.93.0")]
        private string _stDescription;

        [DefaultSerialization("Text")]
        [DefaultDuplication(DuplicationMethod.None)]
        [StorageVersion("1.3.93.0")]
        private string _stText;

        /// <summary>
        /// Set only by the constructor with arguments; with no serialization attribute, it is not
        /// among the stored fields.
        /// </summary>
        private Icon _categoryIcon;

        /// <summary>
        /// The only field marked DuplicationMethod.Copy; the other stored fields use None.
        /// </summary>
        [DefaultSerialization("ParentCategory")]
        [DefaultDuplication(DuplicationMethod.Copy)]
        [StorageVersion("1.3.93.0")]
        private IClassifiedToolBoxCategory _parentCategory;

        /// <summary>
        /// Stored as int and cast back to CategoryType in the getter, so any int, even one with no
        /// named enum member, round-trips unchanged.
        /// </summary>
        [DefaultSerialization("CategoryType")]
        [DefaultDuplication(DuplicationMethod.None)]
        [StorageVersion("1.3.93.0")]
        private int _categoryType;

        [DefaultSerialization("ItemGuid")]
        [DefaultDuplication(DuplicationMethod.None)]
        [StorageVersion("1.3.93.0")]
        private Guid _itemGuid;

        /// <summary>
        /// Leaves every field at its default: null strings, icon and parent, type 0 and an empty
        /// GUID.
        /// </summary>
        public ClassifiedToolBoxCategory()
        {

        }

        public ClassifiedToolBoxCategory(string sName,string sDescription,CategoryType type,Icon smallIcon,IClassifiedToolBoxCategory parent)
        {
            _stText = sName;
            _categoryIcon = smallIcon;
            _stDescription = sDescription;
            // The enum is stored as its integer value to match the int field above.
            _categoryType = (int)type;
            _parentCategory = parent;
        }

        #region IToolBoxCategory 成员
        /// <summary>
        /// 设备类型
        /// </summary>
        public CategoryType CategoryType
        {
            get { return (CategoryType)_categoryType; }
        }

        /// <summary>
        /// 显示在工具箱中设备类型的图标
        /// </summary>
        public Icon SmallIcon
        {
            get { return _categoryIcon; }
        }

        /// <summary>
        /// 设备类型的描述
        /// </summary>
        public string Description
        {
            get { return _stDescription; }
        }

        /// <summary>
        /// 工具箱中设备类型的名称
        /// </summary>
        public string Text
        {
            get { return _stText; }
            set { _stText = value; }
        }

        public IClassifiedToolBoxCategory ParentCategory
        {
            get { return _parentCategory; }
            set { _parentCategory = value; }
        }
        #endregion

        #region IClassifiedToolBoxCategory 接口
        /// <summary>
        /// 不允许增加设备型号节点CPU设备(cpu_benano)，使用32位COM的时候排除不可用的CPU设备
        /// </summary>
        public string[] ExcludedCPUIds { get; set; }
        #endregion

        /// <summary>
        /// True only for a non-empty id that equals an entry of ExcludedCPUIds by ordinal
        /// comparison; a null or empty id and a null list give false. For example, with the list A,
        /// B, the id B gives true and b gives false.
        /// </summary>
        internal bool ExcludedCPUIdsContain(string sCpuDevId)
        {
            if(string.IsNullOrEmpty(sCpuDevId))
                return false;

            string[] listCpuId = this.ExcludedCPUIds;
            // FirstOrDefault returns null only when nothing matches. Because sCpuDevId is
            // non-empty, no null entry can equal it.
            if(listCpuId!= null && listCpuId.FirstOrDefault(s1 => s1 == sCpuDevId) != null)
                return true;
            else
                return false;
        }

        #region IToolBoxCategory 成员
        /// <summary>
        /// Not set by either constructor; it stays an empty GUID until assigned here.
        /// </summary>
        public Guid ItemGuid
        {
            get { return _itemGuid; }
            set { _itemGuid = value; }
        }
        #endregion
    }
}
