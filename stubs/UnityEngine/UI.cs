// Stand-in for the Unity engine's UI and event system, which are not rebuilt here: nothing is drawn,
// but what each element shows is kept.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		Sprite shown;
		float fill = 1f;
		public Sprite sprite;

		/// <summary>
		/// Reads as sprite while nothing overrides it.
		/// </summary>
		public Sprite overrideSprite { get { return shown ?? sprite; } set { shown = value; } }

		public float fillAmount { get { return fill; } set { fill = Math.Max(0f, Math.Min(1f, value)); } }
	}

	public class Text : MonoBehaviour
	{
		public string text;
	}

	public class ScrollRect : MonoBehaviour
	{
		public RectTransform content;

		protected virtual void Start()
		{
		}

		/// <summary>
		/// Moves the content by the drag's delta.
		/// </summary>
		public virtual void OnDrag(PointerEventData eventData)
		{
			SetContentAnchoredPosition(content.anchoredPosition + eventData.delta);
		}

		protected virtual void SetContentAnchoredPosition(Vector2 position)
		{
			content.anchoredPosition = position;
		}
	}

	public class Button : MonoBehaviour, IPointerClickHandler
	{
		public UnityEvent onClick = new UnityEvent();
		public bool interactable = true;

		public void OnPointerClick(PointerEventData eventData)
		{
			if (interactable) onClick.Invoke();
		}
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		UnityAction calls;

		public void AddListener(UnityAction call)
		{
			calls += call;
		}

		public void Invoke()
		{
			if (calls != null) calls();
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		public Vector2 delta;
	}

	public interface IPointerClickHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}
}
