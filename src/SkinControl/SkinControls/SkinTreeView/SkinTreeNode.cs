/*
 * Holds one entry of a menu-style tree: its id, text, icon name, target form name, expand and
 * hover flags, and a rectangle that is recorded for mouse hit-testing. Only the constructor has
 * logic, and it gives each new node an empty child list. Father and Children are separate
 * properties that do not update each other, so code that builds the tree must set both.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SkinControl.SkinControl.SkinControls.SkinTreeView
{
    public class SkinTreeNode
    {
        /// <summary>
        /// This defaults to false, so new nodes start collapsed.
        /// </summary>
        bool isShowchildren;
        string mapid;
        string text;
        bool mMouserOver;
        string iocnImage;
        /// <summary>
        /// This stays null for a root node unless it is assigned.
        /// </summary>
        SkinTreeNode father;
        string navigateFrom;
        List<SkinTreeNode> children;
        /// <summary>
        /// Rectangle is a struct, so Rectang returns a copy. To change it, assign a whole new
        /// Rectangle rather than editing its fields through the property. It starts with every
        /// field at zero.
        /// </summary>
        Rectangle rectang = new Rectangle();

        /// <summary>
        /// 是否显示子节点
        /// </summary>
        public bool isShowChildren
        {
            get { return isShowchildren; }
            set { isShowchildren = value; }
        }
        /// <summary>
        /// 节点id
        /// </summary>
        public string Mapid
        {
            get { return mapid; }
            set { mapid = value; }
        }
        /// <summary>
        /// 节点名称
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        /// <summary>
        /// 节点是否鼠标经过效果
        /// </summary>
        public bool MouserOver
        {
            get { return mMouserOver; }
            set { mMouserOver = value; }
        }
        /// <summary>
        /// 节点图标名称
        /// </summary>
        public string IocnImage
        {
            get { return iocnImage; }
            set { iocnImage = value; }
        }
        /// <summary>
        /// 父级节点
        /// </summary>
        public SkinTreeNode Father
        {
            get { return father; }
            set { father = value; }
        }
        /// <summary>
        /// 绑定显示的从form窗口名
        /// </summary>
        public string NavigateFrom
        {
            get { return navigateFrom; }
            set { navigateFrom = value; }
        }
        /// <summary>
        /// 子菜单
        /// </summary>
        public List<SkinTreeNode> Children
        {
            get { return children; }
            // Assigning through this setter replaces the list, and a null assignment removes the
            // non-null list the constructor set up.
            set { children = value; }
        }
        /// <summary>
        /// 记录每个Node的范围方便鼠标时间响应
        /// </summary>
        public Rectangle Rectang
        {
            get { return rectang; }
            set { rectang = value; }
        }

         public SkinTreeNode()
        {
            // Fresh nodes can have children added and walked at once, with no null check.
            Children = new List<SkinTreeNode>();
        }
    }
}
