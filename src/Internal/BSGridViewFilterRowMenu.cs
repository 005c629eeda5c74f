/*
 * Builds the popup menu that lists the filter conditions a grid filter row can use. The
 * constructor first fills the items and then takes its styles, client item-click script and parent
 * skin from the owning BootstrapGridView. Each item gets a localized caption and a name of the
 * form "condition|kinds". "condition" is the condition's integer value. "kinds" lists the symbols
 * of the filter row type kinds that accept that condition. Client script can then read both parts
 * from the clicked item.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.Internal;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Text;
using DevExpress.Web.Localization;

namespace DevExpress.Web.Bootstrap.Internal {
    [ToolboxItem(false)]
    public class BSGridViewFilterRowMenu : BootstrapPopupMenu {
        /// <summary>
        /// Items are created before the styles are copied, and ID is fixed, so the client-side menu
        /// can be found under a known name.
        /// </summary>
        public BSGridViewFilterRowMenu(BootstrapGridView grid) {
            Grid = grid;
            CreateItems();
            EnableViewState = false;
            IsContextMenu = true;
            ParentSkinOwner = grid;
            ControlStyle.CopyFrom(Grid.Styles.FilterRowMenu);
            ItemStyle.CopyFrom(Grid.Styles.FilterRowMenuItem);
            PopupVerticalAlign = PopupVerticalAlign.Below;
            EnableClientSideAPIInternal = true;
            ID = "DXFilterRowMenu";
            ClientSideEvents.ItemClick = Grid.RenderHelper.Scripts.GetFilterRowMenuItemClick();
        }
        protected BootstrapGridView Grid { get; set; }
        /// <summary>
        /// Adds one item per AutoFilterCondition in display order; only Like also gets a tooltip.
        /// </summary>
        private void CreateItems() {
            CreateItem(ASPxGridViewStringId.AutoFilterContains, AutoFilterCondition.Contains);
            CreateItem(ASPxGridViewStringId.AutoFilterBeginsWith, AutoFilterCondition.BeginsWith);
            CreateItem(ASPxGridViewStringId.AutoFilterEndsWith, AutoFilterCondition.EndsWith);
            CreateItem(ASPxGridViewStringId.AutoFilterDoesNotContain, AutoFilterCondition.DoesNotContain);
            CreateItem(ASPxGridViewStringId.AutoFilterEquals, AutoFilterCondition.Equals);
            CreateItem(ASPxGridViewStringId.AutoFilterNotEqual, AutoFilterCondition.NotEqual);
            CreateItem(ASPxGridViewStringId.AutoFilterGreater, AutoFilterCondition.Greater);
            CreateItem(ASPxGridViewStringId.AutoFilterGreaterOrEqual, AutoFilterCondition.GreaterOrEqual);
            CreateItem(ASPxGridViewStringId.AutoFilterLess, AutoFilterCondition.Less);
            CreateItem(ASPxGridViewStringId.AutoFilterLessOrEqual, AutoFilterCondition.LessOrEqual);
            CreateItem(ASPxGridViewStringId.AutoFilterLike, AutoFilterCondition.Like, ASPxGridViewStringId.AutoFilterLikeToolTip);
        }
        private MenuItem CreateItem(ASPxGridViewStringId textStringId, AutoFilterCondition value, ASPxGridViewStringId tooltipStringId) {
            BootstrapMenuItem item = CreateItem(textStringId, value);
            item.ToolTip = ASPxGridViewLocalizer.GetString(tooltipStringId);
            return item;
        }
        /// <summary>
        /// Every item shares the group name "_", so all conditions belong to one item group.
        /// </summary>
        private BootstrapMenuItem CreateItem(ASPxGridViewStringId stringId, AutoFilterCondition value) {
            BootstrapMenuItem item = Items.Add(ASPxGridViewLocalizer.GetString(stringId), GetMenuItemId(value));
            item.GroupName = "_";
            return item;
        }
        /// <summary>
        /// Example: for a condition whose integer value is N and which is valid for two kinds, the
        /// name is "N|" followed by both kind symbols. If no kind accepts the condition, it is
        /// "N|".
        /// </summary>
        private string GetMenuItemId(AutoFilterCondition condition) {
            return string.Format("{0}|{1}", (int)condition, GetPossibleFilterRowTypeKinds(condition));
        }
        /// <summary>
        /// Like skips the per-kind check and returns its own symbol. Other conditions concatenate
        /// the symbol of every FilterRowTypeKind value for which IsValidCondition returns true, in
        /// enum order, and give an empty string when none match.
        /// </summary>
        private string GetPossibleFilterRowTypeKinds(AutoFilterCondition condition) {
            if(condition == AutoFilterCondition.Like) {
                return GridFilterUtils.LikeConditionSymbol;
            }
            string result = string.Empty;
            foreach(FilterRowTypeKind kind in Enum.GetValues(typeof(FilterRowTypeKind))) {
                if(GridFilterUtils.IsValidCondition(kind, condition)) {
                    result += GridFilterUtils.GetFilterRowTypeKindSymbol(kind);
                }
            }
            return result;
        }
    }
}
