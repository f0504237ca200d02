/*
 * Carries two public UnityAction<int> fields, _Bind and _Unbind, and nothing else.
 */
using UnityEngine.Events;

namespace PelvaVio {
    public class IGameChatUI
    {
        public UnityAction<int> _Bind;
        public UnityAction<int> _Unbind;
    }
}
