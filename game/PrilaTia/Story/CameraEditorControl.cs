/*
 * An empty Unity component with no fields or methods.
 */
using PrilaTia.Common;
using UnityEngine;

namespace PrilaTia.Story
{
	class CameraEditorControl : MonoBehaviour
	{
	}
}
