/*
 * On Start, hands the serialized dependent listener to the serialized connector, which hooks it to
 * the connector's exclusive listener; both fields must be assigned in the inspector.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.Input
{
    public class ConnectorAutocallerInputListener : MonoBehaviour
    {
        [SerializeField, Tooltip("The connector used to hook the dependant listener to an exclusive listener")]
        private ConnectorInputListener connector;
        [SerializeField, Tooltip("The dependent listener to connect")]
        private InputListenerDependent dependent;

        private void Start()
        {
            connector.ConnectToListener(dependent);
        }

        private void OnValidate()
        {
        }
    }
}
