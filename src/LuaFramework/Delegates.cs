/*
 * Shared callback signatures, named after their parameter types, for passing notifications that
 * carry byte buffers, game objects, vectors, strings or primitive values between components. Every
 * signature returns void except Notifier_Object.
 */
using System;
using UnityEngine;

namespace LuaFramework
{
    public class Delegates
    {
        public delegate void Notifier();
        public delegate void NotifierBool(bool v);

        public delegate void NotifierBoolBool(bool v1, bool v2);

        /// <summary>
        /// Hands over the ByteBuffer instance itself, so the receiver sees its current read and
        /// write positions.
        /// </summary>
        public delegate void NotifierByteBuff(ByteBuffer byteBuffer);

        public delegate void NotifierBytes(byte[] bytes);

        public delegate void NotifierFloat(float v);
        public delegate void NotifierFloatFloat(float v1, float v2);

        public delegate void NotifierGO(GameObject v1);
        public delegate void NotifierGOBool(GameObject v1, bool v2);

        public delegate void NotifierGOInt(GameObject v1, int v2);

        public delegate void NotifierGOIntBool(GameObject v1, int v2, bool v3);

        public delegate void NotifierGOString(GameObject v1, string v2);
        public delegate void NotifierGOVT3(GameObject v1, Vector3 v2);
        public delegate void NotifierInt(int v);
        public delegate void NotifierIntInt(int v1, int v2);

        public delegate void NotifierObject(System.Object v);

        public delegate void NotifierObjObj(System.Object v1, System.Object v2);

        /// <summary>
        /// The only signature here that returns a value; it takes no arguments.
        /// </summary>
        public delegate System.Object Notifier_Object();

        /// <summary>
        /// Because of params, a caller can pass any number of values, which arrive as one object
        /// array.
        /// </summary>
        public delegate void NotifierParamsObject(params System.Object[] args);
        public delegate void NotifierShort(short v);

        public delegate void NotifierStrStr(string v1, string v2);
        public delegate void NotifierStrVT3(string v1, Vector3 v2);
        public delegate void NotifierString(string v);
        public delegate void NotifierV3(Vector3 v3);
    }
}
