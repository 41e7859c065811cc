using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace Rewired.UI.ControlMapper {

	// Defines a custom selectable type that the ControlMapper can use with its arrow navigation feature
	public interface ICustomSelectable : ICancelHandler  {

		/// <summary>
		/// Through ICancelHandler, implementers also receive the EventSystem cancel call via
		/// OnCancel.
		/// </summary>
		event UnityAction CancelEvent;

		// Required fields in IUISelectableExtension

		Sprite      disabledHighlightedSprite  { get; set; }
		Color       disabledHighlightedColor   { get; set; }
        string      disabledHighlightedTrigger { get; set; }
        /// <summary>
        /// One flag per arrow direction used by the ControlMapper's navigation.
        /// </summary>
        bool        autoNavUp    { get; set; }
		bool        autoNavDown  { get; set; }
		bool        autoNavLeft  { get; set; }
		bool        autoNavRight { get; set; }
	}
}
