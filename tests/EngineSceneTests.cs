/*
 * Starts the Home scene in the host and checks the scripts every scene carries: particle effects,
 * drifting clouds, the screenshot key, the viewport camera and sound. It then checks the host's
 * stdin command loop and its Show dump. Each test restarts through Home, which resets all state
 * and passes a seed for the scene's randomness. Time moves only by "wait" commands, and Frames
 * turns a frame count into seconds. Results are read back from transforms, components, written
 * files and console text.
 */
using System;
using System.Globalization;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

namespace Tests
{
	// Issue 2: the scripts every scene holds (effects, clouds, screenshot, viewport, sound), run through the host.
	public class EngineSceneTests
	{
		static void Home(int seed = 0)
		{
			HostApp.ResetAll();
			HostApp.Start("Home", null, seed);
		}

		static void Frames(int n)
		{
			// The seconds are formatted with the invariant culture, so the command carries a '.'
			// decimal point whatever the machine's locale; Frames(1) waits exactly one
			// Engine.FrameStep.
			HostApp.Execute("wait " + (n * (double)Engine.FrameStep).ToString(CultureInfo.InvariantCulture));
		}

		static T Find<T>(string name) where T : Component
		{
			return GameObject.Find(name).GetComponent<T>();
		}

		static void Near(Vector3 expected, Vector3 actual)
		{
			// Each component may differ by less than 1e-3, and a failure message prints both
			// vectors.
			Assert.True(Math.Abs(expected.x - actual.x) < 1e-3 && Math.Abs(expected.y - actual.y) < 1e-3 && Math.Abs(expected.z - actual.z) < 1e-3,
				expected + " != " + actual);
		}

		[Fact]
		public void LoopedEffectStopsAfterItsDurationAndStopsMoving()
		{
			Home();
			ParticleSystem ps = Find<ParticleSystem>("Effect Loop");
			CFX_Demo_Translate fly = ps.GetComponent<CFX_Demo_Translate>();
			// The loop's duration runs out between 2.4 and 2.6 seconds: the particles and the
			// translation stop together, and the position then stays put.
			HostApp.Execute("wait 2.4");
			Assert.True(ps.isPlaying && fly.enabled);
			HostApp.Execute("wait 0.2");
			Assert.False(ps.isPlaying || fly.enabled);
			Vector3 p = ps.transform.position;
			HostApp.Execute("wait 1");
			Assert.Equal(p, ps.transform.position);
		}

		[Fact]
		public void EffectTurnsAtItsSpeedPerSecond()
		{
			Home();
			CFX2_AutoRotate rot = Find<CFX2_AutoRotate>("Effect Rotate");
			HostApp.Execute("wait 1");
			// eulerAngles are reported in the range 0 to 360, so this match holds only for an
			// effect that starts unrotated and has speed components inside that range.
			Near(rot.speed, rot.transform.eulerAngles);
		}

		[Fact]
		public void EffectStartsAtRandomAngleBetweenMinAndMax()
		{
			Home(1);
			CFX_Demo_RandomDir dir = Find<CFX_Demo_RandomDir>("Effect RandomDir");
			float first = dir.transform.eulerAngles.y;
			Assert.InRange(first, dir.min.y, dir.max.y);
			Assert.Equal(0f, dir.transform.eulerAngles.x, 3);
			Home(2);
			Assert.NotEqual(first, GameObject.Find("Effect RandomDir").transform.eulerAngles.y);
		}

		[Fact]
		public void EffectFliesAlongItsAxisInItsOwnSpace()
		{
			Home();
			CFX_Demo_Translate fly = Find<CFX_Demo_Translate>("Effect Loop");
			Frames(1);
			Vector3 p = fly.transform.position;
			Vector3 forward = fly.transform.forward;
			// A nonzero forward.x proves the random turn about Y, so moving along world Z instead
			// of the object's own axis would fail the check below.
			Assert.True(Math.Abs(forward.x) > 0.01f, "random turn about Y");
			HostApp.Execute("wait 1");
			Near(p + forward * fly.speed, fly.transform.position);
		}

		[Fact]
		public void CameraOrbitsItsCenterWhileRotating()
		{
			// rotating is static and survives between tests, so it is cleared first to prove that
			// the scene's start sets it.
			CFX_Demo_RotateCamera.rotating = false;
			Home();
			Assert.True(CFX_Demo_RotateCamera.rotating);
			CFX_Demo_RotateCamera orbit = Find<CFX_Demo_RotateCamera>("Effect Camera");
			Vector3 center = orbit.rotationCenter.position;
			Vector3 offset = orbit.transform.position - center;
			HostApp.Execute("wait 1");
			Near(center + Quaternion.Euler(0f, orbit.speed, 0f) * offset, orbit.transform.position);
			CFX_Demo_RotateCamera.rotating = false;
			Vector3 p = orbit.transform.position;
			HostApp.Execute("wait 1");
			Assert.Equal(p, orbit.transform.position);
		}

		[Fact]
		public void CloudsStartInTheirRectangleDriftAndWrap()
		{
			Home();
			CloudMove cloud = Find<CloudMove>("Cloud 1");
			Frames(1);
			Vector3 p = cloud.transform.position;
			// Subtracting one frame's speed recovers the start position, which lies between
			// endPosX and StartPosX; the drift is applied per frame, not per second.
			Assert.InRange(p.x - cloud.speed.x, cloud.endPosX, cloud.StartPosX);
			Assert.InRange(p.y, cloud.StartPosY, cloud.endPosY);
			Frames(1);
			Near(p + cloud.speed, cloud.transform.position);
			// Placed just past -endPosX, the cloud is reset on the next frame to a start x from
			// -StartPosX - 2.5 to -StartPosX, with a new y in its band.
			cloud.transform.position = new Vector3(-cloud.endPosX + 0.5f, p.y, p.z);
			Frames(1);
			p = cloud.transform.position;
			Assert.InRange(p.x - cloud.speed.x, -cloud.StartPosX - 2.5f, -cloud.StartPosX);
			Assert.InRange(p.y, cloud.StartPosY, cloud.endPosY);
		}

		[Fact]
		public void SpaceKeyWritesDatedPngIntoDataPath()
		{
			string dir = Path.Combine(Path.GetTempPath(), "shot" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string dataPath = Application.dataPath;
			try
			{
				Home();
				Application.dataPath = dir;
				HostApp.Execute("key Space");
				string file = Assert.Single(Directory.GetFiles(dir));
				// The file name must parse as a local timestamp to the second, taken within the
				// last minute, and the file must begin with the PNG signature.
				DateTime taken = DateTime.ParseExact(Path.GetFileNameWithoutExtension(file), "yyyy-MM-dd-HH-mm-ss", CultureInfo.InvariantCulture);
				Assert.InRange((DateTime.Now - taken).TotalSeconds, 0, 60);
				Assert.Equal(".png", Path.GetExtension(file));
				Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(file)[..4]);
			}
			finally
			{
				Application.dataPath = dataPath;
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void ViewportFitsBetweenMarkersAndTurnsOffWhileTopLeftInactive()
		{
			Home();
			UIViewport vp = Find<UIViewport>("Viewport Camera");
			Camera cam = vp.GetComponent<Camera>();
			Frames(1);
			Vector3 tl = vp.sourceCamera.WorldToScreenPoint(vp.topLeft.position);
			Vector3 br = vp.sourceCamera.WorldToScreenPoint(vp.bottomRight.position);
			Rect r = cam.rect;
			// The rect runs from the top-left marker's x and the bottom-right marker's y to the
			// bottom-right x and the top-left y, as screen fractions. The orthographic size scales
			// with the rect's height.
			Near(new Vector3(tl.x / Screen.width, br.y / Screen.height), new Vector3(r.x, r.y));
			Near(new Vector3(br.x / Screen.width, tl.y / Screen.height), new Vector3(r.x + r.width, r.y + r.height));
			Assert.True(r.width > 0 && r.height > 0 && r.x > 0 && r.x + r.width < 1, r.ToString());
			Assert.Equal(r.height * vp.fullSize, cam.orthographicSize, 4);
			vp.topLeft.gameObject.SetActive(false);
			Frames(1);
			Assert.False(cam.enabled);
			vp.topLeft.gameObject.SetActive(true);
			Frames(1);
			Assert.True(cam.enabled);
		}

		[Fact]
		public void SoundPlaysOnFirstMainCameraRenderOnlyWhenAudioOn()
		{
			Home();
			GlobalParam.audioFlg = true;
			AudioSource se = Find<AudioSource>("SE Object");
			Frames(1);
			// Turning audio off after the first frame does not stop a sound already playing.
			Assert.True(se.isPlaying);
			GlobalParam.audioFlg = false;
			Frames(1);
			Assert.True(se.isPlaying);

			Home();
			se = Find<AudioSource>("SE Object");
			// In this second start audioFlg is left as the reset sets it. The first frame stops a
			// source started by hand, but a later Play survives, so the check runs only on the
			// first render.
			se.Play();
			Frames(1);
			Assert.False(se.isPlaying);
			se.Play();
			Frames(1);
			Assert.True(se.isPlaying);
		}

		[Fact]
		public void CommandLoopRunsStdinAndKeepsTheSave()
		{
			string prefs = Path.GetTempFileName();
			HostApp.ResetAll();
			PlayerPrefs.SetInt("hostTest", 7);
			// The file holds hostTest = 7 and memory is cleared before Main, so the Load at the
			// end finds 7 only if the file still holds it after Main has run.
			PlayerPrefs.Save(prefs);
			PlayerPrefs.DeleteAll();
			TextReader oldIn = Console.In;
			TextWriter oldOut = Console.Out, oldErr = Console.Error;
			StringWriter output = new StringWriter(), errors = new StringWriter();
			// The four commands are a wait, a tap on a missing object, an unknown command and
			// show. Errors go to stderr, and the status line for one second of Home must appear
			// exactly twice on stdout.
			Console.SetIn(new StringReader("wait 1\ntap Nobody Hit\nfly away\nshow\n"));
			Console.SetOut(output);
			Console.SetError(errors);
			int rc;
			// The console streams are restored in finally, so a throw from Main cannot leave later
			// tests writing into these buffers.
			try { rc = HostApp.Main(new[] { "Home", "--prefs", prefs }); }
			finally { Console.SetIn(oldIn); Console.SetOut(oldOut); Console.SetError(oldErr); }
			Assert.Equal(0, rc);
			Assert.Equal(3, output.ToString().Split("scene: Home  time: 1.00\n").Length);
			Assert.Contains("no object Nobody", errors.ToString());
			Assert.Contains("bad command: fly away", errors.ToString());
			PlayerPrefs.DeleteAll();
			PlayerPrefs.Load(prefs);
			File.Delete(prefs);
			Assert.Equal(7, PlayerPrefs.GetInt("hostTest"));

			Kit.Label("Note", CommonScene.UIRoot, "a\nb");
			Kit.Label("Hidden", CommonScene.UIRoot, "x").gameObject.SetActive(false);
			string shown = HostApp.Show();
			// Show lists active labels by path, writes newlines as the two characters \n, and
			// skips inactive objects.
			Assert.Contains("UI Root/Note: a\\nb\n", shown);
			Assert.DoesNotContain("Hidden", shown);
		}
	}
}
