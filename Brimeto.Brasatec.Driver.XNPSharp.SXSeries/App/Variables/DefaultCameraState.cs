/*
 * Concrete subclass that adds nothing, so the base state can be instantiated with its defaults.
 */
namespace App.Variables
{
	internal class DefaultCameraState : CameraStateBase
	{
	}
}
