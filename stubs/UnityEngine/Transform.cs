// Stand-in for the Unity engine: not Unity itself. Transform, a real hierarchy of local poses.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class Transform : Component {
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		// Keeps the world pose, as Unity does
		public Transform parent {
			get { return this.parentTransform; }
			set {
				Vector3 worldPosition = this.position;
				Quaternion worldRotation = this.rotation;
				Vector3 worldScale = this.lossyScale;
				this.Attach(value);
				this.position = worldPosition;
				this.rotation = worldRotation;
				Vector3 scale = value == null ? new Vector3(1, 1, 1) : value.lossyScale;
				this.localScale = new Vector3(worldScale.x / scale.x, worldScale.y / scale.y, worldScale.z / scale.z);
			}
		}

		internal void Attach (Transform newParent) {
			if (this.parentTransform != null) {
				this.parentTransform.children.Remove(this);
			}
			this.parentTransform = newParent;
			if (newParent != null) {
				newParent.children.Add(this);
			}
		}

		/// <summary>
		/// Private here, as are TransformPoint and InverseTransformPoint, while Unity's Transform
		/// exposes all three publicly.
		/// </summary>
		Vector3 lossyScale {
			get { return this.parent == null ? this.localScale : Vector3.Scale(this.parent.lossyScale, this.localScale); }
		}

		Vector3 TransformPoint (Vector3 point) {
			Vector3 inParent = this.localPosition + this.localRotation * Vector3.Scale(this.localScale, point);
			return this.parent == null ? inParent : this.parent.TransformPoint(inParent);
		}

		Vector3 InverseTransformPoint (Vector3 point) {
			if (this.parent != null) {
				point = this.parent.InverseTransformPoint(point);
			}
			Vector3 local = Quaternion.Inverse(this.localRotation) * (point - this.localPosition);
			return new Vector3(local.x / this.localScale.x, local.y / this.localScale.y, local.z / this.localScale.z);
		}

		public Vector3 position {
			get { return this.parent == null ? this.localPosition : this.parent.TransformPoint(this.localPosition); }
			set { this.localPosition = this.parent == null ? value : this.parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation {
			get { return this.parent == null ? this.localRotation : this.parent.rotation * this.localRotation; }
			set { this.localRotation = this.parent == null ? value : Quaternion.Inverse(this.parent.rotation) * value; }
		}

		public Vector3 eulerAngles {
			get { return this.rotation.eulerAngles; }
			set { this.rotation = Quaternion.Euler(value); }
		}

		public int childCount {
			get { return this.children.Count; }
		}

		public int GetChildCount () {
			return this.children.Count;
		}

		public Transform GetChild (int index) {
			return this.children[index];
		}

		// In local space
		public void Rotate (Vector3 eulers) {
			this.localRotation = this.localRotation * Quaternion.Euler(eulers);
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			this.position = point + turn * (this.position - point);
			this.rotation = turn * this.rotation;
		}

		// Forward to the point, with the world up
		public void LookAt (Vector3 worldPosition) {
			Vector3 forward = worldPosition - this.position;
			float length = forward.magnitude;
			if (length > 0) {
				double pitch = Math.Asin(Math.Clamp(-forward.y / length, -1, 1)) * 180 / Math.PI;
				double yaw = Math.Atan2(forward.x, forward.z) * 180 / Math.PI;
				this.rotation = Quaternion.Euler(new Vector3((float)pitch, (float)yaw, 0));
			}
		}
	}
}
