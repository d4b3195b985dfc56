  /*
   * Lists polygon kinds; members start at 1, so default 0 matches none.
   */
  namespace PELVARA.Core.Models.Shapes
    {
        public enum PolygonType
        {
            Polygon = 1,
            Keepout = 2,
            KeepoutVia = 3,
            KeepoutComp = 4
        }
    }
