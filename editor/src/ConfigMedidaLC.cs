/*
 * Settings holder for one measurement entry, and the constructor gives all eight public fields
 * fixed defaults.
 */
using System;

namespace editor
{
    public class ConfigMedidaLC
    {
        public int metodo, local, tempo1,tempo2,i_max,i_min;
        public Boolean inicio;
        public String instrucao;

        public ConfigMedidaLC()
        {
            this.inicio = true;
            this.instrucao = "";
            metodo      = 0;
            local       = 0;
            // tempo1 and tempo2 are separate values, with defaults of 3 and 10.
            tempo1      = 3;
            tempo2      = 10;
            // The default i range runs from 0 up to 1000.
            i_max       = 1000;
            i_min       = 0;
        }
    }
}
