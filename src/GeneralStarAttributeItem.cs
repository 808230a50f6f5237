/*
 * Holds label references for one attribute: name, value and added value.
 */
using UnityEngine;

public class GeneralStarAttributeItem : MonoBehaviour
{
    public UILabel labelAttributeName;
    public UILabel labelAttributeValue;
    public UILabel labelAttributeValueAdd;
}
