/*
 * Settings holder for one measurement entry, and the constructor fills all eleven public fields
 * with fixed defaults.
 */
using System;

namespace editor
{
    public class ConfigMedidaTF
    {
        public int tempo,v_max, v_min, i_max,i_min,p_max, p_min, limite_v, limite_pi;
        public Boolean inicio;
        public String instrucao;

        public ConfigMedidaTF()
        {
            this.inicio = true;
            this.instrucao = "";
            tempo           = 10;
            // Each v, i and p pair starts at 0, with upper bounds of 240, 1000 and 1000.
            v_max           = 240;
            v_min           = 0;
            i_max           = 1000;
            i_min           = 0;
            p_max           = 1000;
            p_min           = 0;
            // limite_v defaults to 400, above the v_max of 240, and limite_pi to 1000, equal to
            // i_max and p_max.
            limite_v        = 400;
            limite_pi       = 1000;
        }
    }
}
