/*
 * Drives a draggable big bubble. Each frame, Update compares the bubble's x with the shadow woman,
 * or with ShadowWomanReplacement when IfUsintShadowWomanReplacmentPut1 is nonzero, and marks the
 * bubble pressable once it is close enough. While the player holds the bubble, it follows the
 * pointer and unlocks the four small bubbles one after another through their PossibleToCollect
 * flags. When the last small bubble reports collected, the collected animation plays once and the
 * four note objects are sent toward the shadow woman. Releasing early, or letting the bubble fall
 * more than 1.5 units behind the target, sets missed, which darkens the bubble, hides the glows
 * and notes, and marks every small bubble missed.
 */
using System;
using UnityEngine;

[Serializable]
public class BubbleDrag : MonoBehaviour
{
    public GameObject bubble_outerglow;
    public GameObject bubbleBig;
    /// <summary>
    /// Starts true in the constructor; a miss clears it, so a bubble still held afterwards no
    /// longer follows the pointer.
    /// </summary>
    public bool BigBubbleShouldBeInMousePosition;
    public GameObject shadow_woman;
    /// <summary>
    /// Horizontal lead, 3 by default, that Update uses to decide when the bubble becomes pressable.
    /// </summary>
    public int distanceFromShadowWoman;
    /// <summary>
    /// Set true by Update once the bubble is in reach and cleared only by the miss handling;
    /// OnMouseDown ignores presses while it is false.
    /// </summary>
    public bool InPressableArea;
    public bool PlayerPressed;
    public GameObject Bubble_note1;
    public GameObject Bubble_note2;
    public GameObject Bubble_note3;
    public GameObject Bubble_note4;
    public bool BubbleBigAnimationStarted;
    public int MusicwrongTimeCounter;
    public bool PlayMusicWrong;
    public GameObject bubble_small_1;
    public GameObject bubble_small_2;
    public GameObject bubble_small_3;
    public GameObject last_bubble_small;
    public GameObject PreGlow;

    /// <summary>
    /// Nothing in this class clears it once it is true, so Update reapplies the whole miss state on
    /// every later frame.
    /// </summary>
    public bool missed;
    public bool passedFirstTutorialDrag;
    public GameObject BubbleDragArrow;
    /// <summary>
    /// Guards the ShowBubble writes so the small bubbles are told to appear only once.
    /// </summary>
    public bool smallBubblesAppeared;
    public int dragNumForRec;
    public GameObject PreGlow2;
    public GameObject PreGlow3;
    /// <summary>
    /// Only the value 1 makes the code also hide PreGlow2 and PreGlow3; any other value leaves them
    /// alone.
    /// </summary>
    public int ForExtraPreGlowPut1;
    public GameObject LightEndPlace;
    /// <summary>
    /// Zero makes Update measure against shadow_woman; any other value switches to the
    /// ShadowWomanReplacement branch.
    /// </summary>
    public int IfUsintShadowWomanReplacmentPut1;
    public GameObject ShadowWomanReplacement;


    /// <summary>
    /// Keeps the collected animation and the collider change from repeating on every frame that the
    /// last small bubble stays collected.
    /// </summary>
    private bool BubbleDragCollectedAnimationWasPlayed;

    public int NumberForTreeTopsDragBubbles;
    private int NumberToAddToLightEndPlace;



    //next are variable for the other scripts that are now attached to this script

    private DragSmallBubble targetScript_bubble_small_1;
    private DragSmallBubble targetScript_bubble_small_2;
    private DragSmallBubble targetScript_bubble_small_3;
    private DragSmallBubble targetScript_bubble_small_last;
    private smooth_moves_shadow_woman targetScript_shadow_woman;
    private bubble_note targetScript_BubbleNote1;
    private bubble_note targetScript_BubbleNote2;
    private bubble_note targetScript_BubbleNote3;
    private bubble_note targetScript_BubbleNote4;

    /// <summary>
    /// Unity creates the component itself and then loads the values saved in the scene, so these
    /// defaults matter only where nothing was saved for a field.
    /// </summary>
    public BubbleDrag()
    {
        distanceFromShadowWoman = 3;
        BigBubbleShouldBeInMousePosition = true;
    }

    /// <summary>
    /// Awake runs before Start and before the first Update, so the cached scripts are ready when
    /// Update reads them; each linked object must be assigned and carry the named component, or
    /// Update fails on a null reference.
    /// </summary>
    public virtual void Awake()
    {
        targetScript_bubble_small_1 = (DragSmallBubble)(bubble_small_1.GetComponent(typeof(DragSmallBubble)));
        targetScript_bubble_small_2 = (DragSmallBubble)(bubble_small_2.GetComponent(typeof(DragSmallBubble)));
        targetScript_bubble_small_3 = (DragSmallBubble)(bubble_small_3.GetComponent(typeof(DragSmallBubble)));
        targetScript_bubble_small_last = (DragSmallBubble)(last_bubble_small.GetComponent(typeof(DragSmallBubble)));
        targetScript_shadow_woman = (smooth_moves_shadow_woman)(shadow_woman.GetComponent(typeof(smooth_moves_shadow_woman)));

        targetScript_BubbleNote1 = (bubble_note)(Bubble_note1.GetComponent(typeof(bubble_note)));
        targetScript_BubbleNote2 = (bubble_note)(Bubble_note2.GetComponent(typeof(bubble_note)));
        targetScript_BubbleNote3 = (bubble_note)(Bubble_note3.GetComponent(typeof(bubble_note)));
        targetScript_BubbleNote4 = (bubble_note)(Bubble_note4.GetComponent(typeof(bubble_note)));
    }

    //Use this for initialization
    public virtual void Start()
    {
        // Everything starts hidden; Update shows the big bubble and its glow only once the bubble
        // comes within reach.
        bubbleBig.renderer.enabled = false;
        bubble_outerglow.renderer.enabled = false;
        Bubble_note1.renderer.enabled = false;
        Bubble_note2.renderer.enabled = false;
        Bubble_note3.renderer.enabled = false;
        Bubble_note4.renderer.enabled = false;
    }

    /// <summary>
    /// Unity calls this when a press lands on this object's collider; a press made before the
    /// bubble is in reach does nothing.
    /// </summary>
    public virtual void OnMouseDown()
    {
        if (InPressableArea)
            PlayerPressed = true;

    }

    public virtual void OnMouseUp()
    {
        // Releasing mid-drag ends the attempt as a miss; disabling the collider stops further
        // mouse events on it, so no new drag can start.
        if (PlayerPressed)
        {
            PlayerPressed = false;
            bubbleBig.renderer.enabled = false;
            this.collider2D.enabled = false;
            missed = true;
        }
    }

    public virtual void Update()
    {
        //checks if the big bubble is close enough to the shadow woman, if so, it will allow the player to drag it
        //the second that it gets close then the bubble starts blinking and showing that it can be dragged right

        if (IfUsintShadowWomanReplacmentPut1 == 0) //if this stage is not uning ShadowWomanReplacment prefab instead of shadow_woman
        {
            // This check is one-sided. With the default lead of 3 and the woman at x 7.5, a bubble
            // at x 10 gives 7, which is below 7.5, so it becomes pressable; so does any bubble
            // left of x 10.5, and the flag is not cleared here if the bubble moves away.
            if ((this.transform.position.x - distanceFromShadowWoman) < shadow_woman.transform.position.x)
            {
                InPressableArea = true;
            }

            //PlayerPressed just means if the player clicked and held the bubble
            var mouse_X_Input = 0f;
            var mouse_Y_Input = 0f;
            if (InPressableArea == true)
            {
                mouse_X_Input = Input.mousePosition.x;
                mouse_Y_Input = Input.mousePosition.y;

                var Z_Distance_From_Camera = Camera.main.transform.position.z - this.transform.position.z;

            }

            if (InPressableArea == true)
            {
                // Not held yet: the glow and big bubble are shown as a prompt on every such frame,
                // and the small bubbles are told to appear once.
                if (PlayerPressed == false)
                {
                    bubble_outerglow.renderer.enabled = true;
                    bubbleBig.renderer.enabled = true;


                    if (smallBubblesAppeared == false)
                    {
                        targetScript_bubble_small_1.ShowBubble = true;
                        targetScript_bubble_small_2.ShowBubble = true;
                        targetScript_bubble_small_3.ShowBubble = true;
                        targetScript_bubble_small_last.ShowBubble = true;
                        smallBubblesAppeared = true;
                    }
                }
                else
                {
                    //at this step the bubble makes contact with the finger while hes mooving it
                    //this next line is a code to make the big bubble be in its position

                    if (BigBubbleShouldBeInMousePosition)
                        this.transform.position = Camera.main.ScreenToWorldPoint(
                            new Vector3(mouse_X_Input, mouse_Y_Input, 122.2494f));


                    //this next line is a code to make the light (prelight) go down
                    PreGlow.renderer.enabled = false;

                    if (ForExtraPreGlowPut1 == 1)
                    {
                        PreGlow2.renderer.enabled = false;
                        PreGlow3.renderer.enabled = false;
                    }


                    // Unlocks the trail in order: the first small bubble is collectible as soon as
                    // dragging starts, and each later one only after the one before it reports
                    // bubble_small_collected. If earlier ones are already collected, several
                    // unlock in the same frame.
                    targetScript_bubble_small_1.PossibleToCollect = true;
                    if (targetScript_bubble_small_1.bubble_small_collected)
                        targetScript_bubble_small_2.PossibleToCollect = true;
                    if (targetScript_bubble_small_2.bubble_small_collected)
                        targetScript_bubble_small_3.PossibleToCollect = true;
                    if (targetScript_bubble_small_3.bubble_small_collected)
                        targetScript_bubble_small_last.PossibleToCollect = true;
                }
            }

            // The go_to_shadow_woman writes repeat every frame while the last small bubble stays
            // collected; only the animation and the collider change are held to once by the flag.
            if (targetScript_bubble_small_last.bubble_small_collected)
            {
                if (BubbleDragCollectedAnimationWasPlayed == false)
                {
                    this.animation.Play("BubbleCollectedAnimationV3");
                    BubbleDragCollectedAnimationWasPlayed = true;
                    this.collider2D.enabled = false;
                }

                BubbleDragArrow.renderer.enabled = false;

                targetScript_BubbleNote1.go_to_shadow_woman = true;
                targetScript_BubbleNote2.go_to_shadow_woman = true;
                targetScript_BubbleNote3.go_to_shadow_woman = true;
                targetScript_BubbleNote4.go_to_shadow_woman = true;
            }

            // When the last small bubble's x falls below the big bubble's x, the drag is over. The
            // collider goes off and the glow, notes and arrow are hidden, while the big bubble is
            // hidden only if the last small bubble was not collected.
            if (last_bubble_small.transform.position.x >= bubbleBig.transform.position.x)
            {
                //do nothing
            }
            else
            {
                this.collider2D.enabled = false;
                if (targetScript_bubble_small_last.bubble_small_collected == false)
                    bubbleBig.renderer.enabled = false;
                bubble_outerglow.renderer.enabled = false;
                Bubble_note1.renderer.enabled = false;
                Bubble_note2.renderer.enabled = false;
                Bubble_note3.renderer.enabled = false;
                Bubble_note4.renderer.enabled = false;
                BubbleDragArrow.renderer.enabled = false;
            }


            if (NumberForTreeTopsDragBubbles != 0)
                NumberToAddToLightEndPlace = 1;


            // Falling behind by more than 1.5 units counts as a miss: with the woman at x 10 the
            // limit is 8.5, so a bubble at x 8 sets missed.
            if (transform.position.x >= shadow_woman.transform.position.x - 1.5f)
            {
                //do nothing
            }
            else
                missed = true;


            // This is applied again on every frame after a miss. The collider stays off, pointer
            // following stops, the bubble and arrow are tinted black through their materials'
            // _Color property, the glows, pressable state and notes are cleared, and each small
            // bubble is marked missed.
            if (missed)
            {
                this.collider2D.enabled = false;
                BigBubbleShouldBeInMousePosition = false;
                bubbleBig.renderer.material.SetColor("_Color", Color.black);
                BubbleDragArrow.renderer.material.SetColor("_Color", Color.black);
                bubble_outerglow.renderer.enabled = false;
                PreGlow.renderer.enabled = false;
                if (ForExtraPreGlowPut1 == 1)
                {
                    PreGlow2.renderer.enabled = false;
                    PreGlow3.renderer.enabled = false;
                }
                bubble_outerglow.renderer.enabled = false;
                InPressableArea = false;
                Bubble_note1.renderer.enabled = false;
                Bubble_note2.renderer.enabled = false;
                Bubble_note3.renderer.enabled = false;
                Bubble_note4.renderer.enabled = false;
                targetScript_bubble_small_1.missed = true;
                targetScript_bubble_small_2.missed = true;
                targetScript_bubble_small_3.missed = true;
                targetScript_bubble_small_last.missed = true;
            }
        }
        //this part of the script is for ShadowWomanReplacment instead of shadow_woman
        else
        {
            // Same flow as the shadow_woman branch, measured against ShadowWomanReplacement; the
            // differences are in completion and in what passing the last small bubble does.
            if ((this.transform.position.x - distanceFromShadowWoman) < ShadowWomanReplacement.transform.position.x)
            {
                InPressableArea = true;
            }
            //PlayerPressed just means if the player clicked and held the bubble
            var mouse_X_Input_ForReplacement = 0f;
            var mouse_Y_Input_ForReplacement = 0f;
            if (InPressableArea == true)
            {
                mouse_X_Input_ForReplacement = Input.mousePosition.x;
                mouse_Y_Input_ForReplacement = Input.mousePosition.y;

                var Z_Distance_From_Camera_ForReplacement = Camera.main.transform.position.z - this.transform.position.z;
            }

            if (InPressableArea == true)
            {
                if (PlayerPressed == false)
                {
                    bubble_outerglow.renderer.enabled = true;
                    bubbleBig.renderer.enabled = true;


                    if (smallBubblesAppeared == false)
                    {
                        targetScript_bubble_small_1.ShowBubble = true;
                        targetScript_bubble_small_2.ShowBubble = true;
                        targetScript_bubble_small_3.ShowBubble = true;
                        targetScript_bubble_small_last.ShowBubble = true;
                        smallBubblesAppeared = true;
                    }
                }
                else
                {
                    //at this step the bubble makes contact with the finger while hes mooving it
                    //this next line is a code to make the big bubble be in its position
                    if (BigBubbleShouldBeInMousePosition)
                        this.transform.position = Camera.main.ScreenToWorldPoint(
                            new Vector3(mouse_X_Input_ForReplacement, mouse_Y_Input_ForReplacement, 122.2494f));

                    //this next line is a code to make the light (prelight) go down
                    PreGlow.renderer.enabled = false;

                    if (ForExtraPreGlowPut1 == 1)
                    {
                        PreGlow2.renderer.enabled = false;
                        PreGlow3.renderer.enabled = false;
                    }

                    targetScript_bubble_small_1.PossibleToCollect = true;
                    if (targetScript_bubble_small_1.bubble_small_collected)
                        targetScript_bubble_small_2.PossibleToCollect = true;
                    if (targetScript_bubble_small_2.bubble_small_collected)
                        targetScript_bubble_small_3.PossibleToCollect = true;
                    if (targetScript_bubble_small_3.bubble_small_collected)
                        targetScript_bubble_small_last.PossibleToCollect = true;
                }
            }

            // This branch hides the arrow first, plays BubbleDragCollectedAnimation instead, and
            // leaves the collider enabled.
            if (targetScript_bubble_small_last.bubble_small_collected)
            {
                BubbleDragArrow.renderer.enabled = false;

                if (BubbleDragCollectedAnimationWasPlayed == false)
                {
                    this.animation.Play("BubbleDragCollectedAnimation");
                    BubbleDragCollectedAnimationWasPlayed = true;
                }

                targetScript_BubbleNote1.go_to_shadow_woman = true;
                targetScript_BubbleNote2.go_to_shadow_woman = true;
                targetScript_BubbleNote3.go_to_shadow_woman = true;
                targetScript_BubbleNote4.go_to_shadow_woman = true;
            }

            // Here, passing the last small bubble hides only the notes and the arrow; the
            // collider, glow and big bubble keep their state.
            if (last_bubble_small.transform.position.x >= bubbleBig.transform.position.x)
            {
                //do nothing
            }
            else
            {
                Bubble_note1.renderer.enabled = false;
                Bubble_note2.renderer.enabled = false;
                Bubble_note3.renderer.enabled = false;
                Bubble_note4.renderer.enabled = false;
                BubbleDragArrow.renderer.enabled = false;
            }


            if (NumberForTreeTopsDragBubbles != 0)
                NumberToAddToLightEndPlace = 1;

            // Same 1.5-unit margin as the other branch, taken from ShadowWomanReplacement's x.
            if (transform.position.x >= this.ShadowWomanReplacement.transform.position.x - 1.5f)
            {
                //do nothing
            }
            else
                missed = true;


            if (missed)
            {
                this.collider2D.enabled = false;
                BigBubbleShouldBeInMousePosition = false;
                bubbleBig.renderer.material.SetColor("_Color", Color.black);
                BubbleDragArrow.renderer.material.SetColor("_Color", Color.black);
                bubble_outerglow.renderer.enabled = false;
                PreGlow.renderer.enabled = false;
                if (ForExtraPreGlowPut1 == 1)
                {
                    PreGlow2.renderer.enabled = false;
                    PreGlow3.renderer.enabled = false;
                }

                bubble_outerglow.renderer.enabled = false;
                InPressableArea = false;
                Bubble_note1.renderer.enabled = false;
                Bubble_note2.renderer.enabled = false;
                Bubble_note3.renderer.enabled = false;
                Bubble_note4.renderer.enabled = false;
                targetScript_bubble_small_1.missed = true;
                targetScript_bubble_small_2.missed = true;
                targetScript_bubble_small_3.missed = true;
                targetScript_bubble_small_last.missed = true;
            }
        }

    }

}
