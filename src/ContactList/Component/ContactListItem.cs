/*
 * Holds references to one contact row's card image, name image and phone-number text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.ContactList.Component
{
    public class ContactListItem : MonoBehaviour
    {
        public Image bizCard;
        public Image npcName;
        public Text phoneNumber;
    }
}
