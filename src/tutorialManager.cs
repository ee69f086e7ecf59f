/*
 * Drives the tutorial's on-screen text and flags while the shadow woman's TutorialStart is true.
 * Awake caches her smooth_moves_shadow_woman component and the bubble's
 * bubbleBigPressBlackTutorial, so both objects must be assigned before the scene starts. Update
 * then shows the first prompts once. After that, each frame it reacts to public flags that this
 * class reads but does not set. Pressing the first bubble swaps in the hold/drag text. A drag
 * press or failed drag toggles the shadow woman's beforGameStart. Passing the first drag bubble
 * hides the remaining hints and sets TutorialEnd.
 */
using UnityEngine;

[System.Serializable]
public class tutorialManager : MonoBehaviour {
	public GameObject shadowWoman;
	public GameObject skip_text;
	public GameObject tutorail_text;
	public GameObject touchTheBubbleAsItLightsUp;
	public GameObject featuring_Text_popjazzFont;
	public GameObject georgegershwins_Text_popjazzFont;
	public GameObject _Text_popjazzFont;
	public GameObject s_Text_popjazzFont;
	public GameObject raphsodyInBlue_Text_popjazzFont;
	public GameObject quotationMark;
	public GameObject quotationMark2;
	public GameObject AGameByTormeLix_Text_popjazzFont;
	public GameObject inBlue_Text;
	public GameObject turorialArrow;
	public GameObject nice_Text;
	public GameObject ExclamationMark_Text;
	public GameObject arrow_Text;
	public GameObject youv_Text;
	public GameObject e_Text;
	public GameObject youveMark_Text;
	public GameObject collected_Text;
	public GameObject four;
	public GameObject notes;
	public GameObject noteCounter_text;
	public GameObject bubbleBigParentblacktutorial;
	public bool BringNotherFirstBubble;
	public bool BringNotherFirstBubble2;
	public bool NewFirstTurorailBubbleInstantiated2;
	public bool GiveCommendsToNewFirstTutorialBubbleInstance;
	public bool FirstTutorialBubbleWasPressed;
	public bool firstTutorialTextAreHere;
	public bool FullTutorialPracticeStart;
	public GameObject FullTutorialMusic;
	public bool FullTutorialMusicStarted;
	public bool startPlyingSound;
	public GameObject TutorialBubbleDragGroup;
	public GameObject TutorialBubbleDragGroup1;
	public GameObject TutorialBubbleDragGroup2;
	public GameObject TutorialBubbleDragGroupNewStartingPlace;
	public bool PlayerPassedFirstDragBubble;
	public GameObject hold_text;
	public GameObject drag_text;
	public GameObject slashMark_text;
	public GameObject forSome_text;
	public GameObject jazz_text;
	public GameObject arrow2;
	public GameObject bubble_note_gui;
	public GameObject note_counter_gui;
	public bool BubbleDragWasPrassed;
	public bool BubbleDragWasPrassedButFailed;
	private bubbleBigPressBlackTutorial targetScript_bubbleBigParentblacktutorial;
	private smooth_moves_shadow_woman targetScript_shadowWoman;
	public GameObject TextMeshNoteCounter;
	public GameObject TextMeshUseHeadphones;
	public tutorialManager() {
	}
	public virtual void Awake () {
		// The handles are cached once here because Update dereferences them every frame.
		targetScript_bubbleBigParentblacktutorial = (bubbleBigPressBlackTutorial) bubbleBigParentblacktutorial.GetComponent(typeof(bubbleBigPressBlackTutorial));
		targetScript_shadowWoman = (smooth_moves_shadow_woman) shadowWoman.GetComponent(typeof(smooth_moves_shadow_woman));
	}

	public virtual void Start () {
	}
	
	public virtual void Update () {
		if (targetScript_shadowWoman.TutorialStart) {
			// The firstTutorialTextAreHere guard makes this block run once. It hides the title and
			// credit texts and shows the first prompt, arrows, note counter and headphones hint.
			if (!firstTutorialTextAreHere) {
				featuring_Text_popjazzFont.renderer.enabled = false;
				georgegershwins_Text_popjazzFont.renderer.enabled = false;
				_Text_popjazzFont.renderer.enabled = false;
				s_Text_popjazzFont.renderer.enabled = false;
				raphsodyInBlue_Text_popjazzFont.renderer.enabled = false;
				quotationMark.renderer.enabled = false;
				quotationMark2.renderer.enabled = false;
				AGameByTormeLix_Text_popjazzFont.renderer.enabled = false;
				inBlue_Text.renderer.enabled = false;
				touchTheBubbleAsItLightsUp.renderer.enabled = true;
				turorialArrow.renderer.enabled = true;
				firstTutorialTextAreHere = true;
				arrow_Text.renderer.enabled = true;
				noteCounter_text.renderer.enabled = true;
				TextMeshNoteCounter.renderer.enabled = true;
				bubble_note_gui.renderer.enabled = true;
				note_counter_gui.guiText.enabled = true;
				TextMeshUseHeadphones.renderer.enabled = true;
			}
			// Nothing here clears this flag, so the same visibility is reapplied on every frame
			// while it stays true.
			if (FirstTutorialBubbleWasPressed) {
				touchTheBubbleAsItLightsUp.renderer.enabled = false;
				turorialArrow.renderer.enabled = false;
				hold_text.renderer.enabled = true;
				drag_text.renderer.enabled = true;
				slashMark_text.renderer.enabled = true;
				forSome_text.renderer.enabled = true;
				jazz_text.renderer.enabled = true;
				arrow2.renderer.enabled = true;
			}
			// The failure check comes after this one. If both flags are set in one frame,
			// beforGameStart ends up true.
			if (BubbleDragWasPrassed) {
				targetScript_shadowWoman.beforGameStart = false;
			}
			if (BubbleDragWasPrassedButFailed) {
				targetScript_shadowWoman.beforGameStart = true;
				targetScript_shadowWoman.BubbleDragTutorialWasPressedAndFailed = true;
				// Clearing both flags stops either branch from running again until they are set
				// once more.
				BubbleDragWasPrassed = false;
				BubbleDragWasPrassedButFailed = false;
			}
			// This hides only some of the counter elements. TextMeshNoteCounter and the GUI
			// counters stay visible.
			if (PlayerPassedFirstDragBubble) {
				TextMeshUseHeadphones.renderer.enabled = false;
				arrow_Text.renderer.enabled = false;
				noteCounter_text.renderer.enabled = false;
				targetScript_shadowWoman.TutorialEnd = true;
			}
		}
	}
	
	public virtual void Main () {
	}
}
