// Stand-in for Unity's UI, events, event system and scene manager (UnityEngine.UI, UnityEngine.Events,
// UnityEngine.EventSystems, UnityEngine.SceneManagement): the state the game sets and reads, button clicks
// and pointer events sent by the host (EngineHost), scenes built by the builders the host registered.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) { listeners.Add(call); }
		public void RemoveListener(UnityAction call) { listeners.Remove(call); }
		public void RemoveAllListeners() { listeners.Clear(); }
		public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }

		// Instantiate's copy: the listeners (Unity's persistent calls), each pointed by retarget at the copied objects.
		internal UnityEvent Copy(Func<Delegate, Delegate> retarget)
		{
			UnityEvent copy = new UnityEvent();
			foreach (UnityAction a in listeners) copy.listeners.Add((UnityAction)retarget(a));
			return copy;
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : UIBehaviour { }

	public class UIBehaviour : MonoBehaviour { }

	public class PointerEventData
	{
		public GameObject pointerDrag;
		public Vector2 position;
		/// <summary>
		/// The event system argument is ignored here, while Unity stores it.
		/// </summary>
		public PointerEventData(EventSystem eventSystem) { }
	}

	public interface IEventSystemHandler { }
	public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
	public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
	public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
	public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
	public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;
	using UnityEngine.EventSystems;

	public class Graphic : UIBehaviour
	{
		public Color color = Color.white;
		public bool raycastTarget = true;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public float fillAmount = 1f;
		/// <summary>
		/// Does nothing in this stub, while Unity resizes the RectTransform to the sprite's pixel
		/// size.
		/// </summary>
		public void SetNativeSize() { }
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Selectable : UIBehaviour
	{
		public Graphic targetGraphic;
		public bool interactable = true;
	}

	public class Button : Selectable, IPointerClickHandler
	{
		public UnityEvent onClick = new UnityEvent();

		public void OnPointerClick(PointerEventData eventData)
		{
			// Only interactable is checked here; Unity also requires a left click and an active
			// component.
			if (interactable) onClick.Invoke();
		}
	}

	public class Slider : Selectable
	{
		/// <summary>
		/// A plain field in this stub: Unity clamps it to the slider's range and fires
		/// onValueChanged.
		/// </summary>
		public float value;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		readonly int index;
		readonly string sceneName;
		internal Scene(int index, string name) { this.index = index; sceneName = name; }
		public int buildIndex { get { return index; } }
		public string name { get { return sceneName; } }
	}

	public static class SceneManager
	{
		internal static Scene current = new Scene(-1, "");

		public static Scene GetActiveScene() { return current; }

		// As in Unity, the load happens at the end of the frame.
		public static void LoadScene(int sceneBuildIndex) { EngineHost.RequestLoad(sceneBuildIndex); }
		public static void LoadScene(string sceneName) { EngineHost.RequestLoad(sceneName); }
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return EngineHost.RequestLoad(sceneBuildIndex); }
		public static AsyncOperation LoadSceneAsync(string sceneName) { return EngineHost.RequestLoad(sceneName); }
	}
}
