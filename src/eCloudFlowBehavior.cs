/*
 * Two cloud movement modes: alternate left and right, or keep drifting the same way.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;


public enum eCloudFlowBehavior {
    SwitchLeftRight,
    FlowTheSameWay
}
