/*
 * Reads and writes camera references, strings of the form camera(x*y*z*rx*ry*rz*fov*time).
 * CreateCameraReference builds such a string. Each getter strips the prefix and the last
 * character, splits the rest on "*", and converts one field by its position, 0 to 7. The six
 * floats use "." as the decimal separator and the last two fields are integers. Any string that
 * does not start with "camera(" gives 0 from every getter.
 */
using System;


using System.Windows.Forms;

using Localization;

namespace DalroTix
{
    public class CreatorCameraReference
    {
        public CreatorCameraReference()
        {

        }

        /// <summary>
        /// Empty pieces are dropped, so "1**2" yields two entries and every later field shifts down
        /// one position.
        /// </summary>
        public static string[] SplitCameraReference(string cameraReference)
		{
			return cameraReference.Split(new string[] {"*"}, StringSplitOptions.RemoveEmptyEntries);
		}

        /// <summary>
        /// X is field 0; the Y, Z, RX, RY and RZ getters below repeat this parsing and read fields
        /// 1 to 5.
        /// </summary>
        public static float GetCameraXFromReference(string cameraReference)
		{
			if (cameraReference.StartsWith("camera("))
			{
				// Drops the 7-character "camera(" prefix and the last character, which
				// CreateCameraReference writes as ")": "camera(1.5*2*0*0*90*0*45*1000)" becomes
				// "1.5*2*0*0*90*0*45*1000".
				cameraReference = cameraReference.Substring(7, cameraReference.Length - 7 - 1);
				string[] subTok = SplitCameraReference(cameraReference);
				
				return Utilities.ToFloat(subTok[0], ".");
			}
			else
				return 0;
		}

        public static float GetCameraYFromReference(string cameraReference)
		{
			if (cameraReference.StartsWith("camera("))
			{
				cameraReference = cameraReference.Substring(7, cameraReference.Length - 7 - 1);
				string[] subTok = SplitCameraReference(cameraReference);

				return Utilities.ToFloat(subTok[1], ".");
			}
			else
				return 0;
		}

        public static float GetCameraZFromReference(string cameraReference)
		{
			if (cameraReference.StartsWith("camera("))
			{
				cameraReference = cameraReference.Substring(7, cameraReference.Length - 7 - 1);
				string[] subTok = SplitCameraReference(cameraReference);

				return Utilities.ToFloat(subTok[2], ".");
			}
			else
				return 0;
		}

        public static float GetCameraRXFromReference(string cameraReference)
		{
			if (cameraReference.StartsWith("camera("))
			{
				cameraReference = cameraReference.Substring(7, cameraReference.Length - 7 - 1);
				string[] subTok = SplitCameraReference(cameraReference);

				return Utilities.ToFloat(subTok[3], ".");
			}
			else
				return 0;
		}

        public static float GetCameraRYFromReference(string cameraReference)
		{
			if (cameraReference.StartsWith("camera("))
			{
				cameraReference = cameraReference.Substring(7, cameraReference.Length - 7 - 1);
				string[] subTok = SplitCameraReference(cameraReference);

				return Utilities.ToFloat(subTok[4], ".");
			}
			else
				return 0;
		}

        public static float GetCameraRZFromReference(string cameraReference)
		{
			if (cameraReference.StartsWith("camera("))
			{
				cameraReference = cameraReference.Substring(7, cameraReference.Length - 7 - 1);
				string[] subTok = SplitCameraReference(cameraReference);

				return Utilities.ToFloat(subTok[5], ".");
			}
			else
				return 0;
		}

        /// <summary>
        /// FOV (field 6) and, in the next getter, time (field 7) are parsed with General.ToInt32
        /// instead of the dot-separated float conversion.
        /// </summary>
        public static int GetCameraFOVFromReference(string cameraReference)
		{
			if (cameraReference.StartsWith("camera("))
			{
				cameraReference = cameraReference.Substring(7, cameraReference.Length - 7 - 1);
				string[] subTok = SplitCameraReference(cameraReference);

				return VSDSupport.General.ToInt32(subTok[6]);
			}
			else
				return 0;
		}

        public static int GetCameraTimeFromReference(string cameraReference)
		{
			if (cameraReference.StartsWith("camera("))
			{
				cameraReference = cameraReference.Substring(7, cameraReference.Length - 7 - 1);
				string[] subTok = SplitCameraReference(cameraReference);

				return VSDSupport.General.ToInt32(subTok[7]);
			}
			else
				return 0;
		}


        /// <summary>
        /// Writes the floats with "." as the separator so the getters' ToFloat(..., ".") reads them
        /// back, and writes the two integers in their default string form.
        /// </summary>
        public static string CreateCameraReference(float x, float y, float z, float rx, float ry, float rz, int fov, int time)
        {
            return "camera(" +
                Utilities.FloatToString(x, ".") + "*" +
                Utilities.FloatToString(y, ".") + "*" +
                Utilities.FloatToString(z, ".") + "*" +
                Utilities.FloatToString(rx, ".") + "*" +
                Utilities.FloatToString(ry, ".") + "*" +
                Utilities.FloatToString(rz, ".") + "*" +
                fov + "*" +
                time + ")";
        }

    }

}
