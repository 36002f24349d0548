/*
 * Holds settings for an accordion group: a transition mode, Instant by default, and its duration,
 * 0.3 seconds unless changed. The component requires a vertical layout group, a content size
 * fitter and a toggle group.
 */
namespace UnityEngine.UI.Extensions
{
	[RequireComponent(typeof(VerticalLayoutGroup))]
	[RequireComponent(typeof(ContentSizeFitter))]
	[RequireComponent(typeof(ToggleGroup))]
	[AddComponentMenu("UI/Extensions/Accordion/Accordion Group")]
	public class Accordion : MonoBehaviour
	{
		public enum Transition { Instant, Tween };

		[SerializeField]
		private Transition m_Transition;

		[SerializeField]
		private float m_TransitionDuration = 0.3f;

		public Transition transition
		{ 
			get { return m_Transition; } 
			set { m_Transition = value; } 
		}

		public float transitionDuration
		{
			get { return m_TransitionDuration; }
			set { m_TransitionDuration = value; }
		}

	}
}
