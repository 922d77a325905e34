public partial class Playercontrol : UnityEngine.MonoBehaviour
{
    // The scripted menu demo as the engine's compiler emitted it: the generator p hands out a q,
    // whose MoveNext (Playercontrol.DemoScript.cs) runs one step of the script per call.
    internal sealed partial class p : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal Playercontrol fa;

        public p(Playercontrol fa)
        {
            this.fa = fa;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new q(fa);
        }

        internal sealed partial class q
        {
            /// <summary>
            /// The script's locals, kept as fields so they hold their values across the yields.
            /// </summary>
            internal Playercontrol fa;
            internal UnityEngine.Transform cl;
            internal Fadein cm;
            internal float cn;
            internal UnityEngine.Vector3 co;
            internal float cp;
            internal UnityEngine.Vector3 cq;
            internal float cr;
            internal UnityEngine.Vector3 cs;
            internal float ct;
            internal UnityEngine.Vector3 cu;
            internal float cv;
            internal UnityEngine.Vector3 cw;
            internal float cx;
            internal UnityEngine.Vector3 cy;
            internal int cz;
            internal UnityEngine.Vector3 da;
            internal int db;
            internal UnityEngine.Vector3 dc;
            internal int dd;
            internal UnityEngine.Vector3 de;
            internal int df;
            internal UnityEngine.Vector3 dg;
            internal int dh;
            internal UnityEngine.Vector3 di;
            internal int dj;
            internal UnityEngine.Vector3 dk;
            internal int dl;
            internal UnityEngine.Vector3 dm;
            internal int dn;
            internal UnityEngine.Vector3 dp;
            internal int dq;
            internal UnityEngine.Vector3 dr;
            internal int ds;
            internal UnityEngine.Vector3 dt;
            internal int du;
            internal UnityEngine.Vector3 dv;
            internal int dw;
            internal UnityEngine.Vector3 dx;
            internal int dy;
            internal UnityEngine.Vector3 dz;
            internal int ea;
            internal UnityEngine.Vector3 eb;
            internal int ec;
            internal UnityEngine.Vector3 ed;
            internal int ee;
            internal UnityEngine.Vector3 ef;
            internal int eg;
            internal UnityEngine.Vector3 eh;
            internal int ei;
            internal UnityEngine.Vector3 ej;
            internal int ek;
            internal UnityEngine.Vector3 el;
            internal float em;
            internal UnityEngine.Vector3 en;
            internal float eo;
            internal UnityEngine.Vector3 ep;
            internal int eq;
            internal UnityEngine.Vector3 er;
            internal int es;
            internal UnityEngine.Vector3 et;
            internal int eu;
            internal UnityEngine.Vector3 ev;
            internal float ew;
            internal UnityEngine.Vector3 ex;
            internal float ey;
            internal UnityEngine.Vector3 ez;

            public q(Playercontrol fa)
            {
                this.fa = fa;
            }
        }
    }
}
