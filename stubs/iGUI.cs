// Stand-in for the iGUI UI kit (namespace iGUI, and the ease types of its iTweeniGUI): elements,
// images, labels and containers, their click callbacks and their moves. Nothing is drawn here, so
// a move lands at its target at once; the host asks an element whether a press reaches it.
using UnityEngine;

namespace iGUI
{
	public delegate void iGUIEventCallback(iGUIElement caller);

	public class iGUIElement : MonoBehaviour
	{
		public iGUIEventCallback clickCallback;
		public float opacity = 1;
		public bool ignoreClicks;
		public iGUIContainer container;
		public Rect positionAndSize;

		/// <summary>
		/// Enabled, on an active object, placed on the screen, and in a container that is shown too.
		/// </summary>
		public bool isShown
		{
			get
			{
				return enabled && gameObject.activeSelf && positionAndSize.x >= 0 && positionAndSize.x <= 1
					&& (container == null || container.isShown);
			}
		}

		/// <summary>
		/// The release of a press on this element: its callback, unless it can't be clicked now.
		/// </summary>
		public void Click()
		{
			if (isShown && !ignoreClicks && clickCallback != null)
			{
				clickCallback(this);
			}
		}

		public void setPositionAndSize(Rect rect)
		{
			positionAndSize = rect;
		}

		public void moveTo(Rect destination, float time)
		{
			positionAndSize = destination;
		}

		public void moveTo(Rect from, Rect destination, float delay, float time, iTweeniGUI.EaseType easeType = default)
		{
			positionAndSize = destination;
		}

		public void scaleTo(float scale, float time, iTweeniGUI.EaseType easeType)
		{
		}
	}

	public class iGUIImage : iGUIElement
	{
		public Texture image;
	}

	public class iGUILabel : iGUIElement
	{
		public GUIContent label = new GUIContent();
		public Color labelColor;
		public float dynamicFontSize;

		public void setLabelColor(Color color)
		{
			labelColor = color;
		}
	}

	public class iGUIContainer : iGUIElement
	{
	}
}

namespace iTweeniGUI
{
	public enum EaseType
	{
		easeInOutQuad,
		easeInOutQuart,
		easeInBounce
	}
}
