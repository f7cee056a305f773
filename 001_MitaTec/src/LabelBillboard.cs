/*
 * Turns this UI element so it faces the same way as the main camera, once on awake and again every
 * update. Rot projects the element onto the camera's plane along the camera's reversed forward
 * axis and looks at that point, so the element's forward axis becomes the opposite of the
 * camera's.
 */
using UnityEngine;

using MitaTec;

	public class LabelBillboard: UIBase
	{
	    protected override void AwakeImpl()
	    {
	        UpdateImpl();
	    }

		protected override void UpdateImpl()
	    {
	        if(null == Camera.main || null == Camera.main.camera)
	        {
	            return;
	        }
	        Rot(Camera.main.camera.transform);
	    }
	    
	    // 弄成与mainCamera 平行的面朝向
		private void Rot(Transform target)
	    {
	        if( null == target || null == this)
	        {
	            return;
	        }
            Plane plane = new Plane(target.forward, target.position);
	        float distance;
	        // If the ray misses the plane, for example when the element sits behind the camera,
	        // the element looks at the camera position instead.
	        Vector3 forward = target.position;
	        if (plane.Raycast(new Ray(transform.position, -target.forward), out distance))
	        {
	            forward = transform.position + -target.forward * distance;
	        }
	        transform.LookAt(forward, Vector3.up);
	    }
	
	}
