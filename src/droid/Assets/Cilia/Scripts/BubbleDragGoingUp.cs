/*
 * A vertical variant of the draggable big bubble, driven by DragSmallBubbleGoingUp trail bubbles.
 * Becoming pressable takes two stages: the bubble must first come within distanceFromShadowWomanY
 * and distanceFromShadowWomanX of the shadow woman, and after that it becomes pressable once
 * shadow_womanMiddlePoint is below it. Holding the bubble moves it to the pointer and unlocks the
 * small bubbles in order, and the last small bubble's renderer going off sends the notes toward
 * the shadow woman. There is no missed flag; the miss visuals are applied directly whenever the
 * bubble is less than 2 units above the woman and less than 5 units to her right.
 */
using System;
using UnityEngine;

[Serializable]
public class BubbleDragGoingUp : MonoBehaviour
{
    public GameObject bubble_outerglow;
    public GameObject bubbleBig;
    public GameObject shadow_woman;
    public int distanceFromShadowWomanY;
    public int distanceFromShadowWomanX;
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
    public int AfterLightUpCounter;
    /// <summary>
    /// Set once by the distance check in Update and never cleared; only after that does the
    /// middle-point test run.
    /// </summary>
    public bool StartChakingIfInPressableArea;
    public bool StartAfterLightUpCounter;
    public GameObject BigBubbleEndPoint;

    public GameObject shadow_womanMiddlePoint;

    public BubbleDragGoingUp()
    {
        // Defaults of 5 vertically and 3 horizontally, which values saved in the scene override.
        distanceFromShadowWomanY = 5;
        distanceFromShadowWomanX = 3;
    }

    //Use this for initialization
    public virtual void Start()
    {
        this.animation.Play("bubbleBigAlpha0");
        bubble_outerglow.renderer.enabled = false;
    }

    public virtual void OnMouseDown()
    {
        if (InPressableArea)
            PlayerPressed = true;
    }

    /// <summary>
    /// Release only ends the drag and does not count as a miss, so the bubble can be pressed again
    /// while it is still pressable.
    /// </summary>
    public virtual void OnMouseUp()
    {
        PlayerPressed = false;
    }

    public virtual void Update()
    {
        // Looked up every frame; the linked objects must carry DragSmallBubbleGoingUp rather than
        // DragSmallBubble.
        var targetScript_bubble_small_1 = (DragSmallBubbleGoingUp)(bubble_small_1.GetComponent(typeof(DragSmallBubbleGoingUp)));
        var targetScript_bubble_small_2 = (DragSmallBubbleGoingUp)(bubble_small_2.GetComponent(typeof(DragSmallBubbleGoingUp)));
        var targetScript_bubble_small_3 = (DragSmallBubbleGoingUp)(bubble_small_3.GetComponent(typeof(DragSmallBubbleGoingUp)));
        var targetScript_bubble_small_last = (DragSmallBubbleGoingUp)(last_bubble_small.GetComponent(typeof(DragSmallBubbleGoingUp)));

        //checks if the big bubble is close enough to the shadow woman, if so, it will allow the player to drag it
        //the second that it gets close then the bubble starts blinking and showing that it can be dragged right

        if ((this.transform.position.x - 10) < shadow_woman.transform.position.x)
        {
            // Both axes must be within 10 units for the animation to start, for example with the
            // woman at (0, 0) and the bubble at (8, 9).
            if ((this.transform.position.y - 10) < shadow_woman.transform.position.y)
            {
                if (BubbleBigAnimationStarted == false)
                {
                    this.animation.Play("bubbleBigAlphaChange");
                    BubbleBigAnimationStarted = true;
                }
            }
        }

        // Both offsets must hold at once: with the woman at (0, 0) and the default offsets, a
        // bubble at (2, 4) gives -1 and -1, both below 0, so checking starts.
        if (StartChakingIfInPressableArea == false)
            if ((this.transform.position.y - distanceFromShadowWomanY) < shadow_woman.transform.position.y)
                if ((this.transform.position.x - distanceFromShadowWomanX) < shadow_woman.transform.position.x)
                {
                    StartChakingIfInPressableArea = true;
                }


        // Compares heights only: the bubble becomes pressable once it is above
        // shadow_womanMiddlePoint, and the flag is cleared only by the miss block below.
        if (StartChakingIfInPressableArea)
            if (shadow_womanMiddlePoint.transform.position.y < this.transform.position.y)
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
            if (PlayerPressed == false)
            {
                bubble_outerglow.renderer.enabled = true;
            }
            else
            {
                //at this step the bubble makes contact with the finger while hes mooving it
                //this next line is a code to make the big bubble be in its position
                this.transform.position = Camera.main.ScreenToWorldPoint(
                    new Vector3(mouse_X_Input, mouse_Y_Input, 122.2494f));

                //this next line is a code to make the light (prelight) go down
                PreGlow.renderer.enabled = false;


                bubble_outerglow.renderer.enabled = false;

                targetScript_bubble_small_1.PossibleToCollect = true;
                if (targetScript_bubble_small_1.bubble_small_collected)
                    targetScript_bubble_small_2.PossibleToCollect = true;
                if (targetScript_bubble_small_2.bubble_small_collected)
                    targetScript_bubble_small_3.PossibleToCollect = true;
                if (targetScript_bubble_small_3.bubble_small_collected)
                    targetScript_bubble_small_last.PossibleToCollect = true;
            }


        }

        // Completion is read from the last small bubble's renderer being off; the note writes
        // repeat every frame while it stays off.
        if (last_bubble_small.renderer.enabled == false)
        {
            bubbleBig.renderer.enabled = false;
            var targetScript_BubbleNote1 = (bubble_note)(Bubble_note1.GetComponent(typeof(bubble_note)));
            targetScript_BubbleNote1.go_to_shadow_woman = true;
            var targetScript_BubbleNote2 = (bubble_note)(Bubble_note2.GetComponent(typeof(bubble_note)));
            targetScript_BubbleNote2.go_to_shadow_woman = true;
            var targetScript_BubbleNote3 = (bubble_note)(Bubble_note3.GetComponent(typeof(bubble_note)));
            targetScript_BubbleNote3.go_to_shadow_woman = true;
            var targetScript_BubbleNote4 = (bubble_note)(Bubble_note4.GetComponent(typeof(bubble_note)));
            targetScript_BubbleNote4.go_to_shadow_woman = true;
        }


        // Compared on y here: once the last small bubble is below the big bubble, the big bubble
        // and the notes are hidden.
        if (last_bubble_small.transform.position.y >= bubbleBig.transform.position.y)
        {
            //do nothing
        }
        else
        {
            bubbleBig.renderer.enabled = false;
            Bubble_note1.renderer.enabled = false;
            Bubble_note2.renderer.enabled = false;
            Bubble_note3.renderer.enabled = false;
            Bubble_note4.renderer.enabled = false;
        }

        // The miss test uses both axes. With the woman at (0, 0), a bubble at (4, 1) has 1 below 2
        // and 4 - 5 = -1 below 0, so the miss visuals apply, while one at (6, 1) gives 1 and
        // escapes. The block reruns on every frame that the condition holds.
        if (!(transform.position.y >= shadow_woman.transform.position.y + 2))
            if (!(transform.position.x - 5 >= shadow_woman.transform.position.x))
            {
                bubbleBig.renderer.material.SetColor("_Color", Color.black);
                PreGlow.renderer.enabled = false;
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
