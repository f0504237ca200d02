/*
 * Rotates the owning StoryActor by interpolating Euler-angle keyframes on an actor rotation track
 * and applying the result as the actor's rotation. Recording a keyframe reads the actor's current
 * angles. Each axis is then adjusted against the previous keyframe with
 * StoryUtility.GetFormatedAngleValue before storing. The rotation before the event is saved and
 * restored. The keyframes round-trip through JsonActorFreeRotationEvent.
 */
using UnityEngine;

namespace PrilaTia.Story
{
	/// <summary>
	/// 自由视角事件
	/// </summary>
	[FEvent(typeof(StoryActor), typeof(FActorRotationTrack), "朝向高级/自由朝向 (关键帧)", 17)]
	public class FActorFreeRotationEvent : FSimpleKeyFrameEvent<FKeyFrameVector3, Vector3>, IActorEvent, IRotationMoveable
	{
		private Quaternion initRotation;
		public StoryActor ActorOwner { get { return Track.Timeline.StoryOwner as StoryActor; } }
		//自由朝向应当高于普通的看向事件
		public override int UpdatePriority { get { return FEventUpdateOrder.ActorRotation; } }

		protected override void OnSaveInitState()
		{
			initRotation = ActorOwner.Rotation;
		}

		protected override void OnRestoreInitState()
		{
			ActorOwner.Rotation = initRotation;
		}

		protected override void SetDefaultValues()
		{
			base.SetDefaultValues();
			// Turns on TriggerOnSkip after the base defaults are applied, overriding whatever the
			// base set.
			TriggerOnSkip = true;
		}
		public override void RecordKeyFrame()
		{
			FKeyFrameVector3 formerFrame = null;

			// Scans backwards, so the first hit is the latest keyframe strictly before the current
			// frame; a keyframe on the current frame is not used. With no earlier keyframe, the
			// raw angles are recorded.
			for (int i = KeyFrameCount - 1; i >= 0; --i)
			{
				var keyframe = KeyFrames[i];
				if (keyframe.Frame < Sequence.CurrentFrame)
				{
					formerFrame = keyframe;//寻找上一个关键帧
					break;
				}
			}

			//获取当前自身角度
			Vector3 eulerAngles = ActorOwner.Rotation.eulerAngles;

			//校正数值
			if (formerFrame != null)
			{
				// Unity reports eulerAngles in the 0 to 360 range, so each axis is passed together
				// with the previous keyframe's value to GetFormatedAngleValue for adjustment.
				eulerAngles.x = StoryUtility.GetFormatedAngleValue(formerFrame.Value.x, eulerAngles.x);
				eulerAngles.y = StoryUtility.GetFormatedAngleValue(formerFrame.Value.y, eulerAngles.y);
				eulerAngles.z = StoryUtility.GetFormatedAngleValue(formerFrame.Value.z, eulerAngles.z);
			}
			RecordKeyFrame(eulerAngles);
		}

		protected override Vector3 OnGetValueAt(float frame, FKeyFrameVector3 leftKeyFrame, FKeyFrameVector3 rightKeyFrame)
		{
			float percent = GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);
			// Lerp works per component on the angles, e.g. y values of 0 and 90 at half eased
			// progress give 45.
			return Vector3.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, percent);
		}

		protected override void OnUpdateUsingValue(Vector3 value)
		{
			// Angles become a quaternion only here, after interpolation has been done on the Euler
			// values.
			ActorOwner.Rotation = Quaternion.Euler(value);
		}


		protected override System.Type OnGetJsonEventType()
		{
			return typeof(JsonActorFreeRotationEvent);
		}

		protected override void OnSetValueToJsonEvnet(JsonEvent target)
		{
			base.OnSetValueToJsonEvnet(target);
			var jsonEvent = target as JsonActorFreeRotationEvent;
			for (int i = 0; i < KeyFrames.Count; ++i)
			{
				jsonEvent.KeyFrames.Add(new JsonKeyFrameV3(KeyFrames[i]));
			}
		}

		protected override void OnGetValueFromJsonEvent(JsonEvent source)
		{
			base.OnGetValueFromJsonEvent(source);
			var jsonEvent = source as JsonActorFreeRotationEvent;
			for (int i = 0; i < jsonEvent.KeyFrames.Count; ++i)
			{
				OnAddKeyFrameAt(jsonEvent.KeyFrames[i].Frame, jsonEvent.KeyFrames[i].Value, jsonEvent.KeyFrames[i].EasingType);
			}
		}
	}
}
