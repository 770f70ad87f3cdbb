/*
 * Plain settings holder for one measurement entry, and the constructor gives each of its five
 * public fields a fixed default.
 */
using System;

namespace editor
{
    public class ConfigMedidaGB
    {
        public Boolean inicio;
        public String instrucao;
        public int r_max, r_min, tempo;

        public ConfigMedidaGB()
        {
            this.inicio = true;
            this.instrucao = "";
            // The default range runs from 0 up to 300.
            this.r_max   = 300;
            this.r_min   = 0;
            this.tempo   = 5;
        }
    }

    
}
