/*
 * Animator state behaviour that plays the UI sound each time its state is entered.
 */
using UnityEngine;

public class UISound : StateMachineBehaviour
{
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        MainUI.SP.PlayUISound();
    }
}
