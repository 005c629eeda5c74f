/*
 * Holds the configuration contract and the enum vocabularies used by internal rendering: abstract
 * icon names, Bootstrap element kinds, element states and grid panel container slots. All of these
 * enums use implicit numbering from zero.
 */
using System;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Carries the two settings that key the class tables in BootstrapRenderCssClass and
	/// BootstrapRenderIconCssClass.
	/// </summary>
	public interface IBootstrapConfiguration {
		BootstrapMode BootstrapMode { get; }
		BootstrapIconSet BootstrapIconSet { get; }
	}
	/// <summary>
	/// These are abstract icon names with implicit values. Remove is 0, and inserting a member in
	/// the middle shifts the numbers of every member after it.
	/// </summary>
	public enum BootstrapIcon {
		Remove,
		Error,
		Ellipsis,
		ArrowUp,
		ArrowDown,
		Filter,
		Refresh,
		AngleDown,
		AngleUp,
		AngleRight,
		AngleLeft,
		Minus,
		Plus,
		Check,
		Forward,
		Backward,
		TriangleLeft,
		TriangleRight,
		TriangleTop,
		TriangleBottom,
		List,
		Hamburger,
		FolderOpen,
		Edit,
		Search,
		Gear,
		SquareUp,
		SquareDown,
		Checked,
		Unchecked
	}
	/// <summary>
	/// Names structural parts of the markup. The members map to no class strings here, and
	/// Pagination is 0 and the default.
	/// </summary>
	public enum BootstrapRenderElement {
		Pagination,
		PageItem,
		PageLink,
		PageHeader,
		ButtonGroup,
		Button,
		ButtonToolbar,
		CheckBox, 
		InlineCheckBox,
		RadioButton, 
		InlineRadioButton, 
		FormCheckInput,
		FormCheckLabel,
		InputGroup,
		InputGroupButton,
		InputGroupAddon,
		FormInline,
		FormHorizontal,
		FormGroup,
		FormControl,
		FormControlFeedback,
		FormControlLabel,
		FormControlStatic,
		InvalidFormControl,
		InvalidFeedback,
		HiddenLabel,
		HelpBlock,
		Label,
		DropDownMenu,
		DropDownItem,
		DropDownToggle,
		Divider,
		Table,
		TableBordered,
		TableStriped,
		TableActive,
		TableHover,
		TableCondensed,
		PanelGroup,
		Panel,
		PanelHeading,
		PanelTitle,
		PanelBody,
		PanelFooter,
		Modal,
		ModalBackDrop,
		ModalBackDropIn,
		ModalDialog,
		ModalContent,
		ModalHeader,
		ModalFooter,
		ModalBody,
		ModalTitle,
		Nav,
		NavItem,
		NavLink,
		NavPills,
		NavTabs,
		NavStacked,
		NavJustified,
		NavBar,
		NavBarCollapse,
		NavBarNav,
		NavBarInverse,
		Row,
		Column,
		TabContent,
		TabPane,
		Alert,
		Text,
		PreformattedScrollable,
		TextMuted,
		Background,
		Clearfix,
		Progress,
		ProgressBar,
		ListUnstyled,
		ListGroup,
		ListGroupItem,
		ListGroupItemAction,
		Badge,
		Image,
		Well
	}
	/// <summary>
	/// The four members on the last line are separate values: Hidden is 5, Success 6 and Danger 9.
	/// </summary>
	public enum BootstrapRenderState {
		Active,
		Disabled,
		Readonly,
		HasError,
		HasFeedback,
		Hidden,
		Success, Info, Warning, Danger
	}
	/// <summary>
	/// Heading is 0, so an unassigned container type means the heading slot.
	/// </summary>
	public enum BSGridPanelsContainerType { Heading, BodyTop, BodyBottom }
}
