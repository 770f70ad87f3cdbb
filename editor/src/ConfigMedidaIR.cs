/*
 * Settings holder for one measurement entry, and the constructor gives all six public fields fixed
 * defaults.
 */
using System;

namespace editor
{
    public class ConfigMedidaIR
    {
        public int tipo, tempo, r_max, r_min;
        public Boolean inicio;
        public String instrucao;

        public ConfigMedidaIR()
        {
            this.inicio = true;
            this.instrucao = "";
            this.tipo          = 0;
            this.tempo         = 5;
            // The default r_max of 100000001 lies well above the r_min of 5000, so the default
            // range is not empty.
            this.r_max         = 100000001;
            this.r_min         = 5000;
        }
    }
}
